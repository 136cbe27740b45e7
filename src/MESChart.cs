/*
 * Hosts an ECharts chart inside a WinForms user control through an embedded browser. ChartRefresh
 * reflects over the control's public options (charts, grids, axes, legend, tooltip, toolbox,
 * dataZoom and so on) and builds a JavaScript options string. SetOptions writes that string into
 * an HTML page made from an embedded template under a fresh name in a temp folder, then loads the
 * page. When AutoCreateAxis is on, no axes are set and some non-scatter coordinate chart exists,
 * category and value axes are built from line and bar data for one serialization and then removed.
 * Page script calls back through the JsCallFunction methods to report clicks and to fetch large
 * DataSource tables in chunks.
 */
using iMESChart.Design;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace iMESChart
{
    public partial class MESChart : UserControl
    {
        /// <summary>
        /// Compared with Culture, which is the current culture name upper-cased, so "zh-TW" becomes
        /// "ZH-TW" and matches; any other culture falls back to English text.
        /// </summary>
        private const string TW = "ZH-TW";

        MBrowser webBrowser;
        ContextMenuStrip cmsRightMenu;
        ToolStripMenuItem btnSave;

        private System.ComponentModel.IContainer components = null;
      
        [DllImport("gdi32.dll")]
        static extern bool BitBlt(IntPtr hdc, int x, int y, int cx, int cy, IntPtr hdcSrc, int x1, int y1, int rop);

        /// <summary>
        /// Every page and debug file written through CreateFile, so Close can delete them later.
        /// </summary>
        private List<string> Files = new List<string>();
        /// <summary>
        /// Public instance properties declared on MESChart itself, read once in the constructor and
        /// handed to Common.Property2Dictionary on each serialization.
        /// </summary>
        private PropertyInfo[] Properties { get; set; }
        /// <summary>
        /// Becomes true after the first SetOptions; until then, size changes do not trigger a
        /// refresh.
        /// </summary>
        private bool Already { get; set; } = false;
        /// <summary>
        /// Set from the "Log" app setting; when true, SetOptions also writes each options string to
        /// a debug text file.
        /// </summary>
        private bool LogFlag { get; set; } = false;
        [Category("iMESChart")]
        [Description("标题组件，包含主标题和副标题")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Serialization(true, SerializationType.isSerializationObject, "title")]
        public Option.Title Title { get; set; } = new Option.Title();
        [Category("iMESChart")]
        [Description("图例组件展现了不同系列的标记(symbol)，颜色和名字。可以通过点击图例控制哪些系列不显示")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Serialization(true, SerializationType.isStructuredObject, "legend")]
        public Option.Legend Legend { get; set; } = new Option.Legend();
        [Category("iMESChart")]
        [Description("提示框组件")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Serialization(true, SerializationType.isStructuredObject, "tooltip")]
        public Option.ToolTip ToolTip { get; set; } = new Option.ToolTip();
        [Category("iMESChart")]
        [Description("图例")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(ChartCollectionEditor), typeof(UITypeEditor))]
        [Serialization(true, SerializationType.isList, "series")]
        public ChartCollection Charts { get; set; } = new ChartCollection();
        [Category("iMESChart")]
        [Description("直角坐标系内绘图网格，单个 grid 内最多可以放置上下两个 X 轴，左右两个 Y 轴。可以在网格上绘制折线图，柱状图，散点图")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(GridCollectionEditor), typeof(UITypeEditor))]
        [Serialization(true, SerializationType.isList, "grid")]
        public GridCollection Grids { get; private set; } = new GridCollection();
        [Category("iMESChart")]
        [Description("直角坐标系 grid 中的 x 轴，一般情况下单个 grid 组件最多只能放上下两个 x 轴")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(AxisCollectionEditor), typeof(UITypeEditor))]
        [Serialization(true, SerializationType.isList, "xAxis")]
        public AxisCollection Axis_X { get; private set; } = new AxisCollection();
        [Category("iMESChart")]
        [Description("直角坐标系 grid 中的 y 轴，一般情况下单个 grid 组件最多只能放左右两个 y 轴")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(AxisCollectionEditor), typeof(UITypeEditor))]
        [Serialization(true, SerializationType.isList, "yAxis")]
        public AxisCollection Axis_Y { get; private set; } = new AxisCollection();
        [Category("iMESChart")]
        [Description("工具栏。内置有导出图片，数据视图，动态类型切换，数据区域缩放，重置五个工具。")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Serialization(true, SerializationType.isStructuredObject, "toolbox")]
        public Option.ToolBox ToolBox { get; set; } = new Option.ToolBox();
        [Category("iMESChart")]
        [Description("dataZoom 组件 用于区域缩放，从而能自由关注细节的数据信息，或者概览数据整体，或者去除离群点的影响。现在支持这几种类型的 dataZoom 组件：内置型数据区域缩放组件（dataZoomInside）：内置于坐标系中，使用户可以在坐标系上通过鼠标拖拽、鼠标滚轮、手指滑动（触屏上）来缩放或漫游坐标系。滑动条型数据区域缩放组件（dataZoomSlider）：有单独的滑动条，用户在滑动条上进行缩放或漫游。框选型数据区域缩放组件（dataZoomSelect）：提供一个选框进行数据区域缩放。即 toolbox.feature.dataZoom，配置项在 toolbox 中。")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(DataZoomCollectionEditor), typeof(UITypeEditor))]
        [Serialization(true, SerializationType.isList, "dataZoom")]
        public DataZoomCollection DataZoom { get; private set; } = new DataZoomCollection();
        [Category("iMESChart")]
        [Description("自动建立二维坐标Axis,并且把所有图例整理在同一个坐标系统,只支援Line、Bar,并且图例的AxisIndex只能是0")]
        public bool AutoCreateAxis { get; set; } = true;

        /// <summary>
        /// 用於架構時期，刷新控制項
        /// </summary>
        private bool _DesignRefresh = false;
        /// <summary>
        /// Acts as a design-time trigger rather than a stored flag: setting it to true in design
        /// mode runs ChartRefresh. Outside design mode, or when set to false, the setter does
        /// nothing.
        /// </summary>
        [Category("iMESChart")]
        [Description("設計階段將值設定為true時觸發控制項刷新")]
        public bool DesignRefresh
        {
            get { return _DesignRefresh; }
            set
            {
                if (DesignMode)
                {
                    if (value) ChartRefresh();
                }
            }
        }

        /// <summary>
        /// 大數據的數據源,與Chart.DataSourceIndex搭配使用
        /// </summary>
        [Category("iMESChart")]
        [Description("大數據的數據源,與Chart.DataSourceIndex搭配使用")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(AxisCollectionEditor), typeof(UITypeEditor))]
        public List<DataTable> DataSource { get; private set; } = new List<DataTable>();

        /// <summary>
        /// 大數據量,每次傳遞的資料數
        /// </summary>
        [Category("iMESChart")]
        [Description("大數據量,每次傳遞的資料數,與DataSource搭配使用")]
        [DefaultValue(typeof(uint), "10000")]
        public uint DataSourceSendDataLength { get; set; } = 10000;


        [Category("iMESChart")]
        [Description("顯示右件選單")]
        [DefaultValue(false)]
        public bool ShowContextMenuStrip { get; set; } = false;


        [Category("iMESChart")]
        [Description("顯示語系")]
        public string Culture { get; private set; } = System.Globalization.CultureInfo.CurrentCulture.ToString().ToUpper();


        [Category("iMESChart")]
        [Description("自定義Javascript")]
        [DefaultValue("")]
        public string Js { get; set; } = "";

        [Category("iMESChart")]
        [Description("自定義Javascript,echart物件click事件觸發執行.net MESChart.OnClick()之前")]
        [DefaultValue("")]
        public string JsOnClickBefore { get; set; } = "";

        [Category("iMESChart")]
        [Description("自定義Javascript,echart物件click事件觸發執行.net MESChart.OnClick()之後")]
        [DefaultValue("")]
        public string JsOnClickAfter { get; set; } = "";


        [Category("iMESChart")]
        [Description("控制項Size變更時自動執行ChartRefresh")]
        [DefaultValue(true)]
        public bool SizeChangeAutoRefresh { get; set; } = true;

        [Description("滑鼠點擊iMESChart圖表項目資料")]
        public event iMESChartClickHandler iMESChartClick;

        /// <summary>
        /// Last size that was rendered, set on Load and updated on each auto-refresh, so a
        /// SizeChanged event that ends at the same size skips the reload.
        /// </summary>
        private System.Drawing.Size CtrlSize { get; set; }

        public MESChart()
        {
            InitializeComponent();

            // DeclaredOnly keeps inherited UserControl properties out of the reflected list, so
            // only this class's own options are serialized.
            Properties = typeof(MESChart).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            // Registers this control as the browser's global object; the methods marked
            // JsCallFunction are the ones meant to be reached from page script.
            webBrowser.GlobalObject = this;
            webBrowser.ContextMenuStrip = cmsRightMenu;
            // Reads the Log flag from the config file that belongs to this assembly's location,
            // not the host exe's. A missing section or key, or text that Convert.ToBoolean can't
            // parse, throws, and the empty catch leaves LogFlag false.
            try
            {
                //取當前Dll執行路徑的Config
                System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(
                    System.Reflection.Assembly.GetExecutingAssembly().Location
                    );

                //取AppSettings區段
                System.Configuration.AppSettingsSection appSetting = (config.GetSection("appSettings") as System.Configuration.AppSettingsSection);
                System.Configuration.KeyValueConfigurationCollection collection = appSetting.Settings;
                //取指定鍵值
                string flag = collection["Log"].Value;
                if (!string.IsNullOrEmpty(flag))
                {
                    LogFlag = Convert.ToBoolean(flag);
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Runs after construction, so Width and Height are the control's real size when
        /// Init_ReSize records them.
        /// </summary>
        private void MESChart_Load(object sender, EventArgs e)
        {
            Init_localization();
            Init_ReSize();
        }

        private void MESChart_SizeChanged(object sender, EventArgs e)
        {
            // Both conditions must hold: a chart has been loaded at least once, and auto-refresh
            // is on. The size check then drops events that leave width and height unchanged.
            if (Already && SizeChangeAutoRefresh)
            {
                if (Width == CtrlSize.Width && Height == CtrlSize.Height) return;

                CtrlSize = new System.Drawing.Size(Width, Height);
                ChartRefresh();
            }
        }

        /// <summary>
        /// Cancels the menu unless ShowContextMenuStrip is set, so right-click shows nothing by
        /// default.
        /// </summary>
        private void cmsRightMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!ShowContextMenuStrip) e.Cancel = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveAsImage();
        }

        /// <summary>
        /// Captures the control as a bitmap and saves it to a file picked by the user. Cancelling
        /// the dialog does nothing; a capture or write failure shows a message box, and the bitmap
        /// is disposed in every case.
        /// </summary>
        public void SaveAsImage()
        {
            SaveFileDialog saveFile = new SaveFileDialog
            {
                RestoreDirectory = true,
                Filter = "JPeg Image|*.jpg|Bitmap Image|*.bmp|PNG|*.png",
                Title = "Save an Image File",
            };
            Bitmap bmp = null;
            try
            {
                if (saveFile.ShowDialog() == DialogResult.OK)
                {
                    List<System.Drawing.Imaging.ImageFormat> imgFormat = new List<System.Drawing.Imaging.ImageFormat>()
                        {
                            System.Drawing.Imaging.ImageFormat.Jpeg,
                            System.Drawing.Imaging.ImageFormat.Bmp,
                            System.Drawing.Imaging.ImageFormat.Png
                        };

                    bmp = Control2Bitmap();
                    if (bmp == null)
                    {
                        MessageBox.Show("Save image error");
                        return;
                    }
                    using (var stream = saveFile.OpenFile() as System.IO.FileStream)
                    {
                        // FilterIndex is 1-based and follows the filter string order. Picking
                        // "PNG" gives FilterIndex 3, which maps to imgFormat[2], Png, so the list
                        // and the filter must stay in the same order.
                        bmp.Save(stream, imgFormat[saveFile.FilterIndex - 1]);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Save image error");
            }
            finally
            {
                bmp?.Dispose();
            }
        }

        /// <summary>
        /// Copies the control's on-screen pixels into a new bitmap of the same size with a GDI
        /// BitBlt from the control's device context to the bitmap's.
        /// </summary>
        private Bitmap Control2Bitmap()
        {
            Bitmap outputBmp = null;
            using (Graphics g0 = this.CreateGraphics())
            {
                outputBmp = new Bitmap(Width, Height, g0);

                using (Graphics g = Graphics.FromImage(outputBmp))
                {
                    // Both HDCs must be released before the Graphics objects are disposed; while
                    // an HDC is held, that Graphics can't be drawn to.
                    IntPtr ipHdcSource = g0.GetHdc();
                    IntPtr ipHdcTarget = g.GetHdc();
                    BitBlt(ipHdcTarget, 0, 0, Width, Height, ipHdcSource, 0, 0, 0x00CC0020);
                    g0.ReleaseHdc(ipHdcSource);
                    g.ReleaseHdc(ipHdcTarget);
                }
            }
            return outputBmp;
        }

        #region Setter
        /// <summary>
        /// These redeclarations expose only a getter and are hidden from the property grid. Code
        /// that uses the MESChart type can't set them, though the base setters remain reachable
        /// through a UserControl reference.
        /// </summary>
        [Browsable(false)]
        public new bool AutoScroll
        {
            get
            {
                return base.AutoScroll;

            }
        }

        [Browsable(false)]
        public new bool AllowDrop
        {
            get
            {
                return base.AllowDrop;

            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Bindable(false)]
        [Browsable(false)]
        public new System.Drawing.Size AutoScrollMargin
        {
            get
            {
                return base.AutoScrollMargin;

            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Bindable(false)]
        [Browsable(false)]
        public new System.Drawing.Size AutoScrollMinSize
        {
            get
            {
                return base.AutoScrollMinSize;
            }
        }

        [Browsable(false)]
        public new System.Drawing.Color BackColor
        {
            get
            {
                return base.BackColor;
            }
        }

        [Browsable(false)]
        public new System.Drawing.Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;

            }
        }

        [Browsable(false)]
        public new System.Windows.Forms.ImageLayout BackgroundImageLayout
        {
            get
            {
                return base.BackgroundImageLayout;
            }
        }


        [Browsable(false)]
        public new System.Drawing.Font Font
        {
            get
            {
                return base.Font;
            }
        }

        [Browsable(false)]
        public new System.Drawing.Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
        }

        #endregion

        /// <summary>
        /// Takes the JSON payload of an ECharts click from the page and raises iMESChartClick.
        /// Task.Run lets this call return at once, and Invoke then runs the handlers on the UI
        /// thread. JSON that isn't an object fails deserialization, and the exception is rethrown
        /// to the caller.
        /// </summary>
        [JsCallFunction]
        public void OnClick(string str)
        {
            Dictionary<string, object> res_clickObj;
            try
            {
                // TypeNameHandling.None keeps the payload from choosing .NET types; nested objects
                // stay Json.NET tokens inside the dictionary.
                JsonSerializerSettings settings = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.None, MaxDepth = int.MaxValue };
                res_clickObj = JsonConvert.DeserializeObject<Dictionary<string, object>>(str, settings);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            Task.Run(() =>
            {
                this.Invoke(new System.Action(() =>
                {
                    iMESChartClick?.Invoke(this, new iMESChartClickEventArgs(res_clickObj));
                }));
            });
        }

        /// <summary>
        /// Returns the row count of DataSource[index], or -1 when index is past the end. A negative
        /// index passes the Count check, but the indexer throws and the catch also yields -1.
        /// </summary>
        [JsCallFunction]
        public int GetDataLength_LongData(int index)
        {
            try
            {
                if (DataSource.Count > index) return DataSource[index].Rows.Count;
            }
            catch (Exception)
            {

            }
            return -1;
        }

        /// <summary>
        /// Returns rows from rIndex onward, up to count rows, as one flat comma-joined string of
        /// the first two columns. Rows (1,5) and (2,7) with count 2 give "1,5,2,7". The loop stops
        /// early at the table's end.
        /// </summary>
        [JsCallFunction]
        public string GetData_LongData(int dsIndex, int rIndex, int count, string type)
        {
            string data = "null";
            // An out-of-range table or start row skips all work and returns the literal "null".
            if (DataSource.Count > dsIndex && DataSource[dsIndex].Rows.Count > rIndex)
            {
                try
                {
                    // Enum.Parse throws on an unknown type name; the catch below turns that into
                    // the "null" result. Only scatter and effectScatter return data. Every other
                    // type returns the literal string "null".
                    switch ((ChartType)Enum.Parse(typeof(ChartType), type))
                    {
                        case ChartType.line:
                            break;
                        case ChartType.bar:
                            break;
                        case ChartType.pie:
                            break;
                        case ChartType.scatter:
                        case ChartType.effectScatter:
                            System.Text.StringBuilder sb = new System.Text.StringBuilder();
                            for (int i = 0; i < count; i++)
                            {
                                if (!(DataSource[dsIndex].Rows.Count > rIndex + i)) break;
                                sb.Append(DataSource[dsIndex].Rows[rIndex + i][0].ToString());
                                sb.Append(",");
                                sb.Append(DataSource[dsIndex].Rows[rIndex + i][1].ToString());
                                sb.Append(",");
                            }
                            // Drops the trailing comma. When count is zero or less, nothing was
                            // appended, so Remove(-1, 1) throws and the catch leaves the result as
                            // "null".
                            sb.Remove(sb.Length - 1, 1);// 移掉最後一個逗號
                            data = sb.ToString();
                            sb.Clear();
                            break;
                        case ChartType.boxplot:
                            break;
                        case ChartType.none:
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
            return data;
        }

        [JsCallFunction]
        public void PostError(string str)
        {
        }

        #region Func
        /// <summary>
        /// Each call renders a whole new page under a new GUID name rather than updating the loaded
        /// one. The debug copy, when enabled, uses the same GUID with a "_debug.txt" suffix, so a
        /// page and its options can be matched.
        /// </summary>
        public void SetOptions(String options)
        {
            string fileName = Guid.NewGuid().ToString();
            if (LogFlag)
            {
                string fileNameEx = fileName + "_debug.txt";
                string path = Path.Combine(Path.GetTempPath(), "Zentelix", "iMESChart", fileNameEx);
                CreateFile(options, path);
            }

            CreateHtml(options, fileName);
            // Marks that a chart has been loaded; from now on, size changes refresh the chart.
            Already = true;
        }

        /// <summary>
        /// Serializes the current option properties and reloads the page with them. Call it after
        /// any change to Charts, axes or other options, since nothing redraws on its own.
        /// </summary>
        public void ChartRefresh()
        {
            string options = Serialization();
            SetOptions(options);
        }

        /// <summary>
        /// Loads a page with an empty options object, which clears the chart while keeping the
        /// custom Js placeholders.
        /// </summary>
        public void Clear()
        {
            SetOptions("{}");
        }

        /// <summary>
        /// Deletes the pages and debug files recorded so far, ignoring each failure on its own so
        /// one locked file does not stop the rest. The shared echarts.min.js is never listed, so it
        /// stays.
        /// </summary>
        public void Close()
        {
            try
            {
                foreach (string path in Files)
                {
                    try
                    {
                        if (File.Exists(path)) File.Delete(path);
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }
        }

        private void Init_localization()
        {
            btnSave.Text = Culture == TW ? "另存圖片" : "Save Image";
        }

        private void Init_ReSize()
        {
            CtrlSize = new System.Drawing.Size(Width, Height);
        }

        /// <summary>
        /// Writes the text, creating its folder, and remembers the file for Close().
        /// </summary>
        private void CreateFile(string text, string path)
        {
            // CreateDirectory succeeds when the folder already exists, so this is safe to run on
            // every write.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text, System.Text.Encoding.UTF8);
            Files.Add(path);
        }

        /// <summary>
        /// Writes the page fileName.html beside the debug copies, with ECharts beside it, and has
        /// the browser load it.
        /// </summary>
        private void CreateHtml(string options, string fileName)
        {
            string folder = Path.Combine(Path.GetTempPath(), "Zentelix", "iMESChart");
            Assembly assembly = Assembly.GetExecutingAssembly();
            string echarts = Path.Combine(folder, "echarts.min.js");
            // The library file is extracted from the assembly only once; later pages reuse the
            // copy already in the folder.
            if (!File.Exists(echarts))
            {
                Directory.CreateDirectory(folder);
                using (Stream source = assembly.GetManifestResourceStream("echarts.min.js"))
                using (FileStream target = File.Create(echarts)) source.CopyTo(target);
            }
            string page;
            using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream("Page.html"))) page = reader.ReadToEnd();
            string path = Path.Combine(folder, fileName + ".html");
            // Placeholders are replaced in this order, so any placeholder text inside Js or the
            // click scripts is itself replaced by the later calls. Options go in last as raw text.
            CreateFile(page.Replace("{{Js}}", Js).Replace("{{JsOnClickBefore}}", JsOnClickBefore)
                .Replace("{{JsOnClickAfter}}", JsOnClickAfter).Replace("{{options}}", options), path);
            webBrowser.LoadUrl(new Uri(path).AbsoluteUri);
        }
        #endregion

        #region Get Setting
        /// <summary>
        /// 序列化成json格式
        /// </summary>
        /// <returns></returns>
        private string Serialization()
        {
            // Case-insensitive keys, so extra entries such as "Chart" match property-derived names
            // whatever their casing.
            Dictionary<string, object> setting = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            setting["Chart"] = Charts;
            setting["AutoCreateAxis"] = AutoCreateAxis;
            setting["DataSourceDataCount"] = DataSourceSendDataLength;
            string options_settings = "";
            bool isAutoAxis = false;
            // True when any chart is a coordinate-system chart other than scatter; scatter charts
            // alone never trigger automatic axes.
            bool is2dAxis = Charts.ToList().Where(c => c is ICoordinateSystem && !(c is Option.ScatterChart)).Count() > 0;
            // Automatic axes are built only when both axis lists are empty. A single user-defined
            // X or Y axis turns the feature off entirely.
            if (AutoCreateAxis && is2dAxis && Axis_X.Count <= 0 && Axis_Y.Count <= 0)
            {
                //設定自動建立Axis
                Serialization_AutoAxis(setting);
                isAutoAxis = true;
            }
            // The reflected properties, including Axis_X and Axis_Y with any temporary axes, are
            // merged with the extra setting entries into one dictionary and then written out as
            // JavaScript text.
            var rs = Common.Property2Dictionary(Properties, this, setting);
            Common.Dictionary2JavaScriptString(rs, ref options_settings, true);
            // Removes the temporary axes so the lists are empty again; otherwise the next refresh
            // would see axes present and skip rebuilding them from the new data.
            if (isAutoAxis)
            {
                //恢復清除的Axis_X、Axis_Y
                Axis_X.Clear();
                Axis_Y.Clear();
            }
            return options_settings;
        }

        /// <summary>
        /// Adds one category X axis and one value Y axis. The X axis gets a category for each
        /// distinct item value found in line and bar charts. Line items "A","B","C" and bar items
        /// "B","D" give four categories, with "B" only once, since the HashSet drops duplicates.
        /// </summary>
        private void Serialization_AutoAxis(Dictionary<string, object> setting)
        {
            //設定自動建立Axis
            Option.Axis axisX = new Option.Axis
            {
                Type = Option.AxisType.category
            };
            Option.Axis axisY = new Option.Axis
            {
                Type = Option.AxisType.value
            };
            //暫放2dChart的X軸清單
            HashSet<string> X = new HashSet<string>();
            //避免相同Javascript物件名稱問題,設定參數傳至HTML檔
            setting["SharedCoordinatesColumns"] = X;

            // Charts that pass the test but are neither line nor bar add no categories. Charts
            // with no DataSource, an empty Field_Item or a missing column are skipped.
            foreach (IChart chart in Charts)
            {
                if (chart is ICoordinateSystem && chart is ICartesian2d && !(chart is Option.ScatterChart))
                {
                    //記錄2dChart的X軸
                    if (chart is Option.LineChart line)
                    {
                        if (line.DataSource != null
                            && !string.IsNullOrEmpty(line.Field_Item)
                            && line.DataSource.Columns.Contains(line.Field_Item))
                        {
                            foreach (DataRow dr in line.DataSource.Rows) X.Add(dr[line.Field_Item].ToString());
                        }
                    }
                    else if (chart is Option.BarChart bar)
                    {
                        if (bar.DataSource != null
                            && !string.IsNullOrEmpty(bar.Field_Item)
                            && bar.DataSource.Columns.Contains(bar.Field_Item))
                        {
                            foreach (DataRow dr in bar.DataSource.Rows) X.Add(dr[bar.Field_Item].ToString());
                        }
                    }
                }
            }
            foreach (string data in X)
            {
                axisX.Data.Add(new Option.AxisData()
                {
                    Value = data
                });
            }
            // These axes go into the control's own lists so the reflected serialization picks them
            // up; Serialization clears them again afterwards.
            Axis_X.Add(axisX);
            Axis_Y.Add(axisY);
        }
        #endregion
    }
}
