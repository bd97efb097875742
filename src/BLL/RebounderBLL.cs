/*
 * Reads measurement parts from a connected instrument, converts each reply into a Measure with its
 * MeasureDetail rows, and appends them to a project's part tree. It also reads and writes
 * calibration curves on the instrument, loads curve tables from Excel, and fills Excel report
 * templates for preview or export. All state is static: one shared driver that Connect replaces
 * with a model-specific one, the global instrument info, and events that relay completion to
 * listeners. Connect should run before importing or exchanging curves, because the model drives
 * scaling and the curve size. A part is mapped in a fixed order: points, then area values, then
 * statistics, then the strength estimate, then rounding.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using Gartatia.Rebounder.DataAccess;
using Gartatia.Rebounder.Model;
using Gartatia.Rebounder.UI;
using Gartatia.Util.Helper;
using Gartatia.Util.Logger;
using DevExpress.XtraTreeList;



namespace Gartatia.Rebounder.BLL
{
    /// <summary>
    /// 业务逻辑类RebounderBLL 的摘要说明。
    /// 处理与硬件仪器有关的All业务逻辑都放在这里。
    /// </summary>
    public class RebounderBLL
    {
        /// <summary>
        /// Shared by every static method here. Connect replaces it with a model-specific instance,
        /// and handlers attached to the old instance do not carry over. ReadCurve and WriteCurve
        /// therefore re-attach their handlers on each call.
        /// </summary>
        private static Instrument _instrument = new Instrument();

        /// <summary>
        /// Running totals that the Calculate overloads build from every rebound point of a measure.
        /// Count is a decimal so Avg divides decimal by decimal.
        /// </summary>
        public class StatisticInfo
        {
            public StatisticInfo()
            {
                // Min starts at a sentinel so the first value always replaces it. Max starts at
                // the decimal default of 0, so a set of only negative values leaves Max at 0.
                this.Min = int.MaxValue;
            }

            public decimal Max { get; set; }
            public decimal Min { get; set; }
            public decimal Avg
            {
                get
                {
                    // An empty set returns 0 instead of dividing by zero. Otherwise the mean is
                    // rounded to two places: Sum 83 over Count 3 gives 27.67.
                    if (this.Count == 0)
                    {
                        return 0;
                    }
                    return Math.Round(this.Sum / this.Count, 2);
                }
            }
            public decimal Sum { get; set; }
            public decimal Count { get; set; }
            /// <summary>
            /// Set when any counted value lies strictly between 0 and 10. MappingMeasure then
            /// replaces the strength estimate with its -10 sentinel.
            /// </summary>
            public bool IsSpecialValue { get; set; }
        }

        /// <summary>
        /// Raised once for each requested part id after the read attempt, whether or not the part
        /// was valid and added. Listeners can therefore advance progress by one per id.
        /// </summary>
        public static event Instrument.OnReceiveCompleteHandler ImportCompleteEvent;
        /// <summary>
        /// Relayed from the current driver's completion events by the handlers further down.
        /// </summary>
        public static event Instrument.OnReceiveCompleteHandler ReadCurveCompleteEvent;
        public static event Instrument.OnReceiveCompleteHandler WriteCurveCompleteEvent;

        /// <summary>
        /// Number of calibration-curve cells on the connected instrument: the columns times the
        /// rows of the driver Connect created. Stays 0 until Connect succeeds.
        /// </summary>
        public static int CurveValueCount { get; set; }

        /// <summary>
        /// 导入所有测量部位并保存到数据库中去。
        /// </summary>
        /// <param name="project"></param>
        /// <param name="partIds"></param>
        /// <param name="parentId"></param>
        public static void ImportParts(Project project, List<string> partIds, long parentId)
        {
            // Parts are read one at a time from the shared driver. An id such as "Part3" is sent
            // as "P3" followed by a newline.
            foreach (string partId in partIds)
            {
                Logger.Log.Write(Gartatia.Util.Logger.Severity.Information, "Starting to import part {0}", partId);

                // 读取测量数据
                InstrumentPartInfo partInfo = _instrument.ReadPart(partId.Replace("Part", "P") + "\n");

                // 如果读取数据合法，映射到Measure对象，并保存到数据库中去
                if (partInfo != null && partInfo.TerminatorField == "\n")
                {
                    // Only a reply that is not null and ends with the newline terminator is
                    // mapped. Any other reply skips the part silently, but the event below still
                    // fires.
                    PartTree partTree = new PartTree();
                    // A blank part name from the instrument becomes "New Part".
                    partTree.Name = string.IsNullOrEmpty(partInfo.PartNameField) ? "New Part" : partInfo.PartNameField;
                    partTree.ParentID = parentId;
                    // ProjectId comes from the global current project, not from the project
                    // argument.
                    partTree.ProjectId = GlobalVariables.CurrentProject.Id;

                    // IDs continue from the list length: a project holding 3 trees gives the new
                    // part ID 4. The measure gets the same value as its PartTreeID.
                    partTree.ID = project.PartTrees.Count + 1;
                    // Scaling inside the mapping follows the model of the instrument that is
                    // connected now, read from the global instrument info.
                    Measure measure = MappingMeasure(partInfo);
                    measure.PartTreeID = partTree.ID;
                    partTree.Measure = measure;

                    // PartTree和Measure是一对一关系，且两者关联字段皆为ID，所以无须单独节点单独保存了，只需一起保存即可。
                    project.PartTrees.Add(partTree);
                }

                if (ImportCompleteEvent != null)
                {
                    ImportCompleteEvent();
                }

                Logger.Log.Write(Gartatia.Util.Logger.Severity.Information, "Finish to import part {0}", partId);
            }
        }

        /// <summary>
        /// 测量数据映射
        /// </summary>
        /// <param name="part"></param>
        /// <returns></returns>
        private static Measure MappingMeasure(InstrumentPartInfo part)
        {
            // Sentinel written into PresumeRebound when any rebound point lies below 10.
            // PrintSheet1 shows it as "<10".
            int ERROR_SMALL = -10;
            int ERROR_NORMAL = 0;



            Measure measure = new Measure();
            measure.MeasureDate = part.MeasureDate;
            //测强值数据状态信息，0：正常, 1：异常，ERROR_NORAML为0，所以因该在这里转为0，方便处理
            if (part.PresumeReboundField == 5555)
            {
                part.PresumeReboundField = ERROR_NORMAL;
            }
            else
            {
                // The raw value is in tenths, so 325 becomes 32.5.
                measure.PresumeRebound = Convert.ToDecimal(part.PresumeReboundField / 10.0);
            }

            // The scaling below depends on this model string, which is taken from the connected
            // instrument and not from the part data.
            measure.InstrumentModel = GlobalVariables.CurrentInstrumentInfo.InstrumentModel;
            // HT75W values are in hundredths, HT75D values are used as they are, and every other
            // model is in tenths. A raw strength of 325 therefore becomes 3.25, 325 or 32.5.
            if (measure.InstrumentModel == InstrumentModel.HT75W.ToString())
            {
                measure.CompressiveStrength = Convert.ToDecimal(part.CompressiveStrengthField / 100.0);
                measure.StandardDeviation = Convert.ToDecimal(part.StandardDeviationField / 100.0);
            }
            //增加HT75D回弹仪抗压强度和标准差的处理
            else if (measure.InstrumentModel == InstrumentModel.HT75D.ToString())
            {
                measure.CompressiveStrength = Convert.ToDecimal(part.CompressiveStrengthField);
                measure.StandardDeviation = Convert.ToDecimal(part.StandardDeviationField);
            }
            else
            {
                measure.CompressiveStrength = Convert.ToDecimal(part.CompressiveStrengthField / 10.0);
                measure.StandardDeviation = Convert.ToDecimal(part.StandardDeviationField / 10.0);
            }
            measure.PartName = part.PartNameField;
            // AreaCount is the length of the parsed area list. It can differ from AreaCountField,
            // the count the instrument reports, which MappingMeasureAreas and the estimate below
            // use.
            measure.AreaCount = part.Areas.Count;
            measure.CurrentArea = part.CurrentAreaField;
            measure.CurrentPart = part.CurrentPartField;
            // Mortar type passes through ToDecimalString, so a non-numeric code becomes null.
            measure.MortarType = ToDecimalString(part.MortarTypeField);

            // These fields are copied as they come from the instrument, without scaling.
            measure.MeasureTimes = part.MeasureTimesField;
            measure.MeasureModel = part.MeasureModelField;
            measure.Unknown2 = part.Unknown2Field;
            measure.LowerRebound = part.LowerReboundField;

            // Order matters. MappingMeasureDetails creates one detail per position,
            // MappingMeasureAreas writes area values into those existing details, and Calculate
            // needs the filled points.
            MappingMeasureDetails(measure, part);
            MappingMeasureAreas(measure, part);

            // Starts as an empty StatisticInfo. If Calculate throws, the catch leaves
            // IsSpecialValue false and Min, Max and Avg unset instead of aborting the import.
            StatisticInfo statisticInfo = new StatisticInfo();
            try
            {
                statisticInfo = Calculate(measure);

                measure.MinRebound = statisticInfo.Min;
                measure.MaxRebound = statisticInfo.Max;
                measure.AvgRebound = statisticInfo.Avg;
            }
            catch
            {
            }

            // Any point strictly between 0 and 10 forces the -10 sentinel, whatever the area
            // count.
            if (statisticInfo.IsSpecialValue)
            {
                measure.PresumeRebound = ERROR_SMALL;
            }
            else
            {
                // This uses the area count reported by the instrument, not Areas.Count. Below 10
                // areas the estimate is the smallest area strength that MappingMeasureAreas set.
                if (part.AreaCountField < 10)
                {
                    // Enumerable.Min over nullable decimals ignores nulls. It yields null when
                    // every area strength is null or there are no details.
                    measure.PresumeRebound = measure.MeasureDetails.Min(d => d.CompressiveStrength);
                }
                else
                {
                    // Worked example: mean strength 30.0 and standard deviation 2.00 give 30.0 -
                    // 3.29 = 26.71, which FormatMeasure rounds to 26.7.
                    measure.PresumeRebound = measure.CompressiveStrength - (1.645m * measure.StandardDeviation);
                }
            }

            // Rounding comes last, so the statistics and the estimate are computed at full
            // precision.
            FormatMeasure(measure);

            return measure;
        }

        /// <summary>
        /// Rounds every set value to one decimal, except the standard deviation, which keeps two.
        /// Unset values stay null. Math.Round on decimal rounds halves to even, so 26.75 becomes
        /// 26.8 and 26.65 becomes 26.6.
        /// </summary>
        private static void FormatMeasure(Measure measure)
        {
            if (measure.PresumeRebound.HasValue)
                measure.PresumeRebound = Math.Round(measure.PresumeRebound.Value, 1);
            if (measure.MaxRebound.HasValue)
                measure.MaxRebound = Math.Round(measure.MaxRebound.Value, 1);
            if (measure.MinRebound.HasValue)
                measure.MinRebound = Math.Round(measure.MinRebound.Value, 1);
            if (measure.AvgRebound.HasValue)
                measure.AvgRebound = Math.Round(measure.AvgRebound.Value, 1);
            if (measure.CompressiveStrength.HasValue)
                measure.CompressiveStrength = Math.Round(measure.CompressiveStrength.Value, 1);
            if (measure.StandardDeviation.HasValue)
                measure.StandardDeviation = Math.Round(measure.StandardDeviation.Value, 2);
        }

        /// <summary>
        /// Walks the area count the instrument reports and stops once it runs out of details, so 12
        /// reported areas over 8 details fill only the first 8. Area i is written into the i-th
        /// detail in list order, and Id is renumbered from 1.
        /// </summary>
        private static void MappingMeasureAreas(Measure measure, InstrumentPartInfo part)
        {
            for (int i = 0; i < part.AreaCountField; i++)
            {
                if (measure.MeasureDetails.Count < i + 1) break;

                MeasureDetail detail = measure.MeasureDetails[i];

                detail.Id = i + 1;
                // The per-area field lists are indexed by i directly, so each must hold at least
                // AreaCountField entries.
                detail.PouringSurface = ToDecimalString(part.PouringSurfaceField.Values[i]);
                detail.ImpactAngle = ToDecimalString(part.ImpactAngleField.Values[i]);
                detail.CarbonationDepth = ToDecimalString(part.CarbonationDepthField.Values[i]);
                detail.AvgRebound = part.AvgReboundOfAreaField.Points[i].Rebound;
                // The strength stays null when the raw text is empty or not numeric, and the
                // scaling below is then skipped.
                detail.CompressiveStrength = ToDecimal(part.AvgStrengthOfAreaField.Values[i]);

                detail.Pump = ToDecimalString(part.PumpField.Values[i]);

                if (detail.CompressiveStrength != null)
                {
                    // Same model scaling as the part strength: 325 becomes 3.25 for HT75W, stays
                    // 325 for HT75D, and becomes 32.5 for other models.
                    if (measure.InstrumentModel == InstrumentModel.HT75W.ToString())
                    {
                        detail.CompressiveStrength = detail.CompressiveStrength.Value / 100;
                    }
                    //增加HT75D回弹仪平均抗压强度的处理
                    else if (measure.InstrumentModel == InstrumentModel.HT75D.ToString())
                    {
                        detail.CompressiveStrength = detail.CompressiveStrength.Value;
                    }
                    else
                    {
                        detail.CompressiveStrength = detail.CompressiveStrength.Value / 10;
                    }
                }

                // 如果回弹仪型号是HT20D，需要进行角度和浇筑面的转换。
                if (measure.InstrumentModel == InstrumentModel.HT20D.ToString())
                {
                    // A null value, which ToDecimalString gives for non-numeric input, stays null.
                    // A stored "9000" becomes "90".
                    if (ToDecimal(detail.PouringSurface) != null)
                    {
                        decimal temp = ToDecimal(detail.PouringSurface).Value;
                        detail.PouringSurface = (temp / 100).ToString();
                    }

                    if (ToDecimal(detail.ImpactAngle) != null)
                    {
                        decimal temp = ToDecimal(detail.ImpactAngle).Value;
                        detail.ImpactAngle = (temp / 100).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Normalises numeric text through decimal, so "025" becomes "25". Empty or non-numeric
        /// input gives null. Parsing uses the current thread culture.
        /// </summary>
        private static string ToDecimalString(string input)
        {
            if (!string.IsNullOrEmpty(input) && StringHelper.IsNumeric(input))
                return Convert.ToDecimal(input).ToString();
            else
                return null;
        }

        /// <summary>
        /// Same test as ToDecimalString, but it returns the number itself, or null.
        /// </summary>
        private static decimal? ToDecimal(string input)
        {
            decimal? result = null;
            if (!string.IsNullOrEmpty(input) && StringHelper.IsNumeric(input))
            {
                result = Convert.ToDecimal(input);
            }
            return result;
        }

        /// <summary>
        /// Reads the first three characters as the enum's numeric value, but only when the string
        /// is longer than three characters and StringHelper accepts the prefix as numeric. "012A"
        /// gives the name of BrickType value 12, or "12" if that value is undefined. Null, a string
        /// of three or fewer characters, or a non-numeric prefix falls back to M1.
        /// </summary>
        private static string GetBrickType(string brickTypeString)
        {
            if (!string.IsNullOrEmpty(brickTypeString))
            {
                if (brickTypeString.Length > 3)
                {
                    string temp = brickTypeString.Substring(0, 3);
                    if (StringHelper.IsNumeric(temp))
                    {
                        return ((BrickType)Convert.ToInt32(temp)).ToString();
                    }
                }
            }
            return BrickType.M1.ToString();//如果解析出错，默认使用红砖标号1
        }

        /// <summary>
        /// Folds one value into the running totals. A null value is skipped, so empty points count
        /// toward neither Sum nor Count. Values 35, 8 and 40 give Max 40, Min 8, Sum 83 and Count
        /// 3, and the set is marked special because of the 8.
        /// </summary>
        private static void Calculate(object obj, ref StatisticInfo statistic)
        {
            if (obj == null) return;

            decimal value = Convert.ToDecimal(obj);
            statistic.Max = value > statistic.Max ? value : statistic.Max;
            statistic.Min = value < statistic.Min ? value : statistic.Min;
            statistic.Sum += value;
            statistic.Count++;

            // 如果系统测出的点数中有小于10的点，则认为是特殊值
            if (decimal.Zero < value && value < 10)
            {
                statistic.IsSpecialValue = true;
            }
        }

        /// <summary>
        /// Gathers the statistics for the whole measure, across all of its details.
        /// </summary>
        private static StatisticInfo Calculate(Measure measure)
        {
            StatisticInfo info = new StatisticInfo();
            foreach (MeasureDetail detail in measure.MeasureDetails)
            {
                // Reflection picks every public decimal or nullable-decimal property whose name
                // contains "Point". Adding such a property to MeasureDetail therefore changes the
                // statistics without touching this code.
                foreach (System.Reflection.PropertyInfo pi in detail.GetType().GetProperties())
                {
                    if (pi.Name.Contains("Point")
                        && (pi.PropertyType == typeof(decimal?) || pi.PropertyType == typeof(decimal)))
                    {
                        Calculate(pi.GetValue(detail, null), ref info);
                    }
                }
            }
            // With no values, Min would still hold the int.MaxValue sentinel, so it is reset to 0.
            info.Min = info.Min == int.MaxValue ? 0 : info.Min;
            return info;
        }

        /// <summary>
        /// Creates one detail per measured position, not per area. AreaId counts from 1 across
        /// areas and PositionId restarts at 1 inside each area. Two areas with 3 and 2 positions
        /// give (1,1), (1,2), (1,3), (2,1), (2,2).
        /// </summary>
        private static void MappingMeasureDetails(Measure measure, InstrumentPartInfo part)
        {
            MeasureDetail detail = null;
            byte areaId = 0;
            for (int j = 0; j < part.Areas.Count; j++)
            {
                AreaInfo area = part.Areas[j];
                areaId++; //由于区域序号从1开始
                byte positionId = 0;
                foreach (PositionInfo position in area.Positions)
                {
                    positionId++;
                    detail = new MeasureDetail();
                    detail.AreaId = areaId;
                    detail.PositionId = positionId;
                    // The first ten points are read unconditionally, so each position is expected
                    // to carry at least ten.
                    detail.Point1 = position.Points[0].Rebound;
                    detail.Point2 = position.Points[1].Rebound;
                    detail.Point3 = position.Points[2].Rebound;
                    detail.Point4 = position.Points[3].Rebound;
                    detail.Point5 = position.Points[4].Rebound;
                    detail.Point6 = position.Points[5].Rebound;
                    detail.Point7 = position.Points[6].Rebound;
                    detail.Point8 = position.Points[7].Rebound;
                    detail.Point9 = position.Points[8].Rebound;
                    detail.Point10 = position.Points[9].Rebound;

                    // 有可能是225，也可能是166A,166A 回弹仪5个点
                    if (position.Points.Count == 16)
                    {
                        // Points 11 to 16 are filled only when a position has exactly 16 points;
                        // otherwise they keep their default.
                        detail.Point11 = position.Points[10].Rebound;
                        detail.Point12 = position.Points[11].Rebound;
                        detail.Point13 = position.Points[12].Rebound;
                        detail.Point14 = position.Points[13].Rebound;
                        detail.Point15 = position.Points[14].Rebound;
                        detail.Point16 = position.Points[15].Rebound;
                    }

                    try
                    {
                        // The average comes from the separate per-area field. If that list is too
                        // short, the exception is swallowed and AvgRebound keeps its default.
                        detail.AvgRebound = part.AvgReboundOfAreaField.Points[areaId - 1].Rebound;
                    }
                    catch
                    {
                    }

                    measure.MeasureDetails.Add(detail);
                }
            }
        }

        /// <summary>
        /// Returns false and changes no state when the port check fails.
        /// </summary>
        public static bool Connect()
        {
            if (_instrument.CheckPort())
            {
                // The model info is read through the old driver before it is replaced. It is
                // stored globally, where GetCurrentInstrumentModel and MappingMeasure read it.
                GlobalVariables.CurrentInstrumentInfo = _instrument.ReadInstrumentInfo();

                // 根据已知的型号重新初始化仪器驱动，因为对不同的型号，临时参数设置，包括通信端口、波特率等，可能不同。
                _instrument = InstrumentFactory.CreateInstrument();

                // Uses the new driver's dimensions: 4 columns by 20 rows gives 80.
                CurveValueCount = _instrument.CurveColumnCount * _instrument.CurveRowCount;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Afterwards GetCurrentInstrumentModel falls back to HT75D. The shared driver instance is
        /// kept, not recreated.
        /// </summary>
        public static void Disconnect()
        {
            _instrument.Disconnect();
            GlobalVariables.CurrentInstrumentInfo = null;
        }

        /// <summary>
        /// 从数据库读取回弹仪率定曲线数据
        /// </summary>
        /// <returns></returns>
        public static BindingList<StrengthCurve> GetCurveBindingList(string instrumentModel)
        {
            // A null curve type is passed through to StrengthCurve.Load.
            return GetCurveBindingList(instrumentModel, null);
        }
        public static BindingList<StrengthCurve> GetCurveBindingList(string instrumentModel, int? curveType)
        {
            List<StrengthCurve> curves = StrengthCurve.Load(instrumentModel, curveType);
            return curves.ToBindingList<StrengthCurve>();
        }

        /// <summary>
        /// Never returns null or empty. HT75D is used when there is no instrument info or its model
        /// is blank.
        /// </summary>
        public static string GetCurrentInstrumentModel()
        {
            string instrumentModel = null;
            if (GlobalVariables.CurrentInstrumentInfo != null
                && !string.IsNullOrEmpty(GlobalVariables.CurrentInstrumentInfo.InstrumentModel))
            {
                instrumentModel = GlobalVariables.CurrentInstrumentInfo.InstrumentModel;
            }

            // 如果启动时的提示框取消后，GlobalVariables.CurrentInstrumentInfo为为null
            if (string.IsNullOrEmpty(instrumentModel))
            {
                instrumentModel = InstrumentModel.HT75D.ToString();
            }
            return instrumentModel;
        }

        /// <summary>
        /// 从数据库读取工程主单元数据列表
        /// </summary>
        /// <returns></returns>
        public static BindingList<Project> GetProjectBindingList()
        {
            return Project.Load().ObjectToBindingList<Project>();
        }

        /// <summary>
        /// 读回弹仪率定曲线
        /// </summary>
        /// <returns></returns>
        public static BindingList<StrengthCurve> ReadCurve(BindingList<StrengthCurve> curves, int? curveType)
        {
            // Removing before adding keeps exactly one subscription, so repeated calls do not
            // raise ReadCurveCompleteEvent several times. The handler also lands on whichever
            // driver Connect created last.
            _instrument.ReadCurveComplete -= _instrument_ReadCurveComplete;
            _instrument.ReadCurveComplete += _instrument_ReadCurveComplete;

            return _instrument.ReadCurve(curves, curveType);
        }

        /// <summary>
        /// Relays the driver's completion to this class's static event. Nothing happens when there
        /// are no subscribers.
        /// </summary>
        static void _instrument_ReadCurveComplete()
        {
            if (ReadCurveCompleteEvent != null)
            {
                ReadCurveCompleteEvent();
            }
        }

        /// <summary>
        /// 回弹仪下载曲线
        /// </summary>
        /// <param name="curves"></param>
        /// <param name="curveType"></param>
        /// <returns></returns>
        public static bool WriteCurve(BindingList<StrengthCurve> curves, int? curveType)
        {
            // Same detach-then-attach step as ReadCurve, so each write completion raises
            // WriteCurveCompleteEvent once.
            _instrument.WriteCurveComplete -= _instrument_WriteCurveComplete;
            _instrument.WriteCurveComplete += _instrument_WriteCurveComplete;

            return _instrument.WriteCurve(curves, curveType);
        }

        static void _instrument_WriteCurveComplete()
        {
            if (WriteCurveCompleteEvent != null)
            {
                WriteCurveCompleteEvent();
            }
        }

        /// <summary>
        /// Loads a table through ExcelHelper, maps it with GetFromDataSet, and copies curve values
        /// by position into the existing rows, keeping their Id and Rebound. With 3 imported rows
        /// and 5 existing ones, rows 0 to 2 get Curve1 to Curve19, and rows 3 and 4 keep Curve1 to
        /// Curve5 but lose Curve6 to Curve19. Imported rows beyond the existing count are ignored.
        /// The method returns true even when nothing was imported, in which case the existing rows
        /// are unchanged.
        /// </summary>
        public static bool ImportCurve(string fileName, List<string> columnNames, BindingList<StrengthCurve> oldCurves)
        {
            DataSet ds = ExcelHelper.Import(fileName, true);
            List<StrengthCurve> curves = GetFromDataSet(ds, columnNames);
            if (curves != null && curves.Count > 0)
            {
                int i = 0;
                foreach (StrengthCurve oldCurve in oldCurves)
                {
                    if (curves.Count > i)
                    {
                        oldCurve.Curve1 = curves[i].Curve1;
                        oldCurve.Curve2 = curves[i].Curve2;
                        oldCurve.Curve3 = curves[i].Curve3;
                        oldCurve.Curve4 = curves[i].Curve4;
                        oldCurve.Curve5 = curves[i].Curve5;
                        oldCurve.Curve6 = curves[i].Curve6;
                        oldCurve.Curve7 = curves[i].Curve7;
                        oldCurve.Curve8 = curves[i].Curve8;
                        oldCurve.Curve9 = curves[i].Curve9;
                        oldCurve.Curve10 = curves[i].Curve10;
                        oldCurve.Curve11 = curves[i].Curve11;
                        oldCurve.Curve12 = curves[i].Curve12;
                        oldCurve.Curve13 = curves[i].Curve13;
                        oldCurve.Curve14 = curves[i].Curve14;
                        oldCurve.Curve15 = curves[i].Curve15;
                        oldCurve.Curve16 = curves[i].Curve16;
                        oldCurve.Curve17 = curves[i].Curve17;
                        oldCurve.Curve18 = curves[i].Curve18;
                        oldCurve.Curve19 = curves[i].Curve19;
                    }
                    else
                    {
                        oldCurve.Curve6 = null;
                        oldCurve.Curve7 = null;
                        oldCurve.Curve8 = null;
                        oldCurve.Curve9 = null;
                        oldCurve.Curve10 = null;
                        oldCurve.Curve11 = null;
                        oldCurve.Curve12 = null;
                        oldCurve.Curve13 = null;
                        oldCurve.Curve14 = null;
                        oldCurve.Curve15 = null;
                        oldCurve.Curve16 = null;
                        oldCurve.Curve17 = null;
                        oldCurve.Curve18 = null;
                        oldCurve.Curve19 = null;
                    }
                    i++;
                }
            }
            return true;
        }

        private static List<StrengthCurve> GetFromDataSet(DataSet ds, List<string> columnNames)
        {
            // Returns an empty list, not null, when the data set has no table. Only the first
            // table is read.
            List<StrengthCurve> curves = new List<StrengthCurve>();
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    StrengthCurve item = new StrengthCurve();

                    // A null Id becomes 0. Rebound and the curve values stay nullable.
                    item.Id = row.GetDataFromDataRow<int>(columnNames[0]).GetValueOrDefault();
                    item.Rebound = row.GetDataFromDataRow<decimal>(columnNames[1]);
                    item.Curve1 = row.GetDataFromDataRow<decimal>(columnNames[2]);
                    item.Curve2 = row.GetDataFromDataRow<decimal>(columnNames[3]);
                    item.Curve3 = row.GetDataFromDataRow<decimal>(columnNames[4]);
                    item.Curve4 = row.GetDataFromDataRow<decimal>(columnNames[5]);
                    item.Curve5 = row.GetDataFromDataRow<decimal>(columnNames[6]);
                    if (columnNames.Count >= 8)
                        item.Curve6 = row.GetDataFromDataRow<decimal>(columnNames[7]);
                    // The column layout is: index 0 is Id, 1 is Rebound, and 2 onward are curves.
                    // Seven names give 5 curves, eight give 6, 15 or more give 13, and exactly 21
                    // give 19. Fewer than 7 names throws, and 16 to 20 names read only up to Curve13.
                    if (columnNames.Count >= 15)//0，6，13
                    {
                        item.Curve7 = row.GetDataFromDataRow<decimal>(columnNames[8]);
                        item.Curve8 = row.GetDataFromDataRow<decimal>(columnNames[9]);
                        item.Curve9 = row.GetDataFromDataRow<decimal>(columnNames[10]);
                        item.Curve10 = row.GetDataFromDataRow<decimal>(columnNames[11]);
                        item.Curve11 = row.GetDataFromDataRow<decimal>(columnNames[12]);
                        item.Curve12 = row.GetDataFromDataRow<decimal>(columnNames[13]);
                        item.Curve13 = row.GetDataFromDataRow<decimal>(columnNames[14]);
                    }
                    if (columnNames.Count == 21)//0，6，13，20
                    {
                        item.Curve14 = row.GetDataFromDataRow<decimal>(columnNames[15]);
                        item.Curve15 = row.GetDataFromDataRow<decimal>(columnNames[16]);
                        item.Curve16 = row.GetDataFromDataRow<decimal>(columnNames[17]);
                        item.Curve17 = row.GetDataFromDataRow<decimal>(columnNames[18]);
                        item.Curve18 = row.GetDataFromDataRow<decimal>(columnNames[19]);
                        item.Curve19 = row.GetDataFromDataRow<decimal>(columnNames[20]);
                    }

                    curves.Add(item);

                }
            }
            return curves;
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        /// <param name="project"></param>
        /// <param name="partTree"></param>
        /// <param name="exportFileName"></param>
        public static void PrintPreview(Project project, PartTree partTree, string exportFileName)
        {
            // Nothing is printed without a part. The part's Measure must be set, because its model
            // picks the template.
            if (partTree == null) return;

            string excelTemplateFilePath = "";
            // An empty model falls back to the HT225D template. Otherwise the trimmed model names
            // the file: "HT20D" with a language containing "zh" gives
            // Resources\Reports\HT20D.zh-cn.xls.
            if (string.IsNullOrEmpty(partTree.Measure.InstrumentModel))
            {
                if (GlobalVariables.Config.Language.Contains("zh"))
                {
                    excelTemplateFilePath = @"Resources\Reports\HT225D.zh-cn.xls";//中文报表
                }
                else
                {
                    excelTemplateFilePath = @"Resources\Reports\HT225D.xls";
                }
            }
            else
            {
                if (GlobalVariables.Config.Language.Contains("zh"))
                {
                    excelTemplateFilePath = @"Resources\Reports\" + partTree.Measure.InstrumentModel.Trim() + ".zh-cn.xls";//中文报表
                }
                else
                {
                    excelTemplateFilePath = @"Resources\Reports\" + partTree.Measure.InstrumentModel.Trim() + ".xls";
                }
            }

            //提交状况给Excel，防止因为多国化而无法正常工作
            CultureInfo currentCultureInfo = Thread.CurrentThread.CurrentCulture;
            // The previous culture is saved first and restored in finally, even when printing
            // fails.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            Microsoft.Office.Interop.Excel.Application xlsApp = null;
            //启动Excel
            try
            {
                // The relative template path is resolved against the application base directory. A
                // missing template ends the call with no output and no error.
                string absoluteExcelTemplateFilePath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, excelTemplateFilePath);
                if (File.Exists(absoluteExcelTemplateFilePath))
                {
                    // The interop class starts Excel through COM; here the stand-in in stubs/Excel
                    // does the work with NPOI.
                    xlsApp = new Microsoft.Office.Interop.Excel.Application();
                    // Type.Missing fills every optional Open argument, so the defaults apply.
                    Workbook xlsBook = xlsApp.Workbooks.Open(absoluteExcelTemplateFilePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                    if (xlsBook != null)
                    {
                        // Worksheets are indexed from 1. Each sheet present is filled and then
                        // saved or previewed on its own, so a three-sheet template is saved or
                        // previewed three times.
                        if (xlsBook.Worksheets.Count > 0)
                        {
                            Worksheet xlsSheet = xlsBook.Worksheets[1] as Worksheet;
                            PrintSheet1(project, partTree, xlsSheet, exportFileName);
                        }
                        if (xlsBook.Worksheets.Count > 1)
                        {
                            Worksheet xlsSheet = xlsBook.Worksheets[2] as Worksheet;
                            PrintSheet2(partTree, xlsSheet, exportFileName);
                        }
                        if (xlsBook.Worksheets.Count > 2)
                        {
                            Worksheet xlsSheet = xlsBook.Worksheets[3] as Worksheet;
                            PrintSheet3(partTree, xlsSheet, exportFileName);
                        }
                    }
                    //使用完后回收，防止不正常退出时，后台仍然存在该程序
                    xlsBook = null;
                    // The template is closed without saving, so the template file itself is not
                    // changed; output goes only through SaveAs in the sheet methods.
                    xlsApp.ActiveWorkbook.Close(false, Type.Missing, Type.Missing);
                    // Waiting for finalizers and then collecting releases the workbook reference
                    // dropped just above before Excel is quit.
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged after finally has restored the culture
                // and quit Excel.
                throw;
            }
            finally
            {
                // Excel is quit even when filling a sheet failed, closing the workbook left open.
                if (xlsApp != null)
                {
                    if (xlsApp.ActiveWorkbook != null) xlsApp.ActiveWorkbook.Close(false, Type.Missing, Type.Missing);
                    xlsApp.Quit();
                }
                //恢复Culture信息
                Thread.CurrentThread.CurrentCulture = currentCultureInfo;
            }
        }

        /// <summary>
        /// Fills the summary sheet: the project header in rows 1 to 6, the part summary in row 8,
        /// two rows per detail from row 10, and the notes in row 42. At most 16 details use rows 10
        /// to 41, which ends just before the notes row.
        /// </summary>
        private static void PrintSheet1(Project project, PartTree partTree, Worksheet xlsSheet, string exportFileName)
        {
            // ERROR_SMALL matches the sentinel that MappingMeasure writes. ERROR_BIG bounds the
            // per-detail values that are shown.
            int ERROR_SMALL = -10; //测强值有误，值小于10
            int ERROR_BIG = 100; //测强值有误，值大于100

            if (xlsSheet != null)
            {
                xlsSheet.Cells[1, 1] = project.MeasureUnit;

                xlsSheet.Cells[4, 4] = project.Name;
                xlsSheet.Cells[4, 11] = project.EntrustingUnit;
                xlsSheet.Cells[5, 4] = project.ConstructUnit;
                xlsSheet.Cells[5, 11] = project.DesignUnit;
                xlsSheet.Cells[6, 4] = project.SupervisionUnit;
                // The date cell is today's date, formatted under the en-US culture set by
                // PrintPreview.
                xlsSheet.Cells[6, 11] = DateTime.Today.ToString();

                xlsSheet.Cells[8, 1] = partTree.ID;
                xlsSheet.Cells[8, 2] = partTree.Name;
                xlsSheet.Cells[8, 3] = partTree.Measure.AreaCount;
                xlsSheet.Cells[8, 4] = partTree.Measure.AvgRebound;
                xlsSheet.Cells[8, 6] = partTree.Measure.StandardDeviation;
                xlsSheet.Cells[8, 7] = partTree.Measure.CompressiveStrength;
                // The -10 sentinel is shown as "<10", and a null estimate prints as 0.
                xlsSheet.Cells[8, 8] = (partTree.Measure.PresumeRebound == ERROR_SMALL) ? "<10" : partTree.Measure.PresumeRebound.GetValueOrDefault().ToString();
                xlsSheet.Cells[8, 11] = partTree.Measure.InstrumentModel;
                xlsSheet.Cells[8, 14] = partTree.Measure.MeasureDate;

                xlsSheet.Cells[42, 1] = partTree.Measure.Notes;

                if (partTree.Measure.InstrumentModel == InstrumentModel.HT225D.ToString())
                {
                    //最多显示16个区域
                    for (int j = 0; j < 16 && j < partTree.Measure.MeasureDetails.Count; j++)
                    {
                        // Detail j uses rows 2j+10 and 2j+11. Point1 to Point8 go to columns 6 to
                        // 13 of the first row and Point9 to Point16 to the same columns of the
                        // second, so detail 3 fills rows 16 and 17.
                        xlsSheet.Cells[2 * j + 10, 6] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point1);
                        xlsSheet.Cells[2 * j + 10, 7] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point2);
                        xlsSheet.Cells[2 * j + 10, 8] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point3);
                        xlsSheet.Cells[2 * j + 10, 9] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point4);
                        xlsSheet.Cells[2 * j + 10, 10] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point5);
                        xlsSheet.Cells[2 * j + 10, 11] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point6);
                        xlsSheet.Cells[2 * j + 10, 12] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point7);
                        xlsSheet.Cells[2 * j + 10, 13] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point8);

                        xlsSheet.Cells[2 * j + 10 + 1, 6] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point9);
                        xlsSheet.Cells[2 * j + 10 + 1, 7] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point10);
                        xlsSheet.Cells[2 * j + 10 + 1, 8] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point11);
                        xlsSheet.Cells[2 * j + 10 + 1, 9] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point12);
                        xlsSheet.Cells[2 * j + 10 + 1, 10] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point13);
                        xlsSheet.Cells[2 * j + 10 + 1, 11] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point14);
                        xlsSheet.Cells[2 * j + 10 + 1, 12] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point15);
                        xlsSheet.Cells[2 * j + 10 + 1, 13] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point16);

                        // Lifted comparisons are false for null, so a null average or strength
                        // leaves the cell empty. Averages up to and including 100 are shown, but
                        // strengths only below 100.
                        if (partTree.Measure.MeasureDetails[j].AvgRebound > 0 && partTree.Measure.MeasureDetails[j].AvgRebound <= ERROR_BIG)
                        {
                            xlsSheet.Cells[2 * j + 10, 14] = partTree.Measure.MeasureDetails[j].AvgRebound;
                        }
                        if (partTree.Measure.MeasureDetails[j].CompressiveStrength > 0 && partTree.Measure.MeasureDetails[j].CompressiveStrength < ERROR_BIG)
                        {
                            xlsSheet.Cells[2 * j + 10, 15] = partTree.Measure.MeasureDetails[j].CompressiveStrength;
                        }

                        // Codes are shown as localized lookup text, or as the raw code when no
                        // lookup entry matches.
                        xlsSheet.Cells[2 * j + 10, 2] = GetLocalizedLookupValue(GlobalVariables.LookupTables.PouringSurface, partTree.Measure.MeasureDetails[j].PouringSurface);
                        xlsSheet.Cells[2 * j + 10, 3] = GetLocalizedLookupValue(GlobalVariables.LookupTables.ImpactAngle, partTree.Measure.MeasureDetails[j].ImpactAngle);
                        xlsSheet.Cells[2 * j + 10, 4] = GetLocalizedLookupValue(GlobalVariables.LookupTables.Pump, partTree.Measure.MeasureDetails[j].Pump);
                        xlsSheet.Cells[2 * j + 10, 5] = GetLocalizedLookupValue(GlobalVariables.LookupTables.CarbonationDepth, partTree.Measure.MeasureDetails[j].CarbonationDepth);

                    }
                }
                //HT224D
                else if (partTree.Measure.InstrumentModel == InstrumentModel.HT224D.ToString())
                {
                    //最多显示16个区域
                    for (int j = 0; j < 16 && j < partTree.Measure.MeasureDetails.Count; j++)
                    {
                        // Same two-row layout as HT225D. Only the pouring surface is looked up,
                        // and columns 3 to 5 are blanked.
                        xlsSheet.Cells[2 * j + 10, 6] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point1);
                        xlsSheet.Cells[2 * j + 10, 7] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point2);
                        xlsSheet.Cells[2 * j + 10, 8] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point3);
                        xlsSheet.Cells[2 * j + 10, 9] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point4);
                        xlsSheet.Cells[2 * j + 10, 10] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point5);
                        xlsSheet.Cells[2 * j + 10, 11] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point6);
                        xlsSheet.Cells[2 * j + 10, 12] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point7);
                        xlsSheet.Cells[2 * j + 10, 13] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point8);

                        xlsSheet.Cells[2 * j + 10 + 1, 6] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point9);
                        xlsSheet.Cells[2 * j + 10 + 1, 7] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point10);
                        xlsSheet.Cells[2 * j + 10 + 1, 8] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point11);
                        xlsSheet.Cells[2 * j + 10 + 1, 9] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point12);
                        xlsSheet.Cells[2 * j + 10 + 1, 10] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point13);
                        xlsSheet.Cells[2 * j + 10 + 1, 11] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point14);
                        xlsSheet.Cells[2 * j + 10 + 1, 12] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point15);
                        xlsSheet.Cells[2 * j + 10 + 1, 13] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point16);

                        if (partTree.Measure.MeasureDetails[j].AvgRebound > 0 && partTree.Measure.MeasureDetails[j].AvgRebound <= ERROR_BIG)
                        {
                            xlsSheet.Cells[2 * j + 10, 14] = partTree.Measure.MeasureDetails[j].AvgRebound;
                        }
                        if (partTree.Measure.MeasureDetails[j].CompressiveStrength > 0 && partTree.Measure.MeasureDetails[j].CompressiveStrength < ERROR_BIG)
                        {
                            xlsSheet.Cells[2 * j + 10, 15] = partTree.Measure.MeasureDetails[j].CompressiveStrength;
                        }

                        xlsSheet.Cells[2 * j + 10, 2] = GetLocalizedLookupValue(GlobalVariables.LookupTables.PouringSurface, partTree.Measure.MeasureDetails[j].PouringSurface);
                        xlsSheet.Cells[2 * j + 10, 3] = "";
                        xlsSheet.Cells[2 * j + 10, 4] = "";
                        xlsSheet.Cells[2 * j + 10, 5] = "";

                    }
                }
                //HT20D
                else if (partTree.Measure.InstrumentModel == InstrumentModel.HT20D.ToString())
                {
                    //最多显示16个区域
                    for (int j = 0; j < 16 && j < partTree.Measure.MeasureDetails.Count; j++)
                    {
                        // Same two-row layout again.
                        xlsSheet.Cells[2 * j + 10, 6] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point1);
                        xlsSheet.Cells[2 * j + 10, 7] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point2);
                        xlsSheet.Cells[2 * j + 10, 8] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point3);
                        xlsSheet.Cells[2 * j + 10, 9] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point4);
                        xlsSheet.Cells[2 * j + 10, 10] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point5);
                        xlsSheet.Cells[2 * j + 10, 11] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point6);
                        xlsSheet.Cells[2 * j + 10, 12] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point7);
                        xlsSheet.Cells[2 * j + 10, 13] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point8);

                        xlsSheet.Cells[2 * j + 10 + 1, 6] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point9);
                        xlsSheet.Cells[2 * j + 10 + 1, 7] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point10);
                        xlsSheet.Cells[2 * j + 10 + 1, 8] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point11);
                        xlsSheet.Cells[2 * j + 10 + 1, 9] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point12);
                        xlsSheet.Cells[2 * j + 10 + 1, 10] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point13);
                        xlsSheet.Cells[2 * j + 10 + 1, 11] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point14);
                        xlsSheet.Cells[2 * j + 10 + 1, 12] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point15);
                        xlsSheet.Cells[2 * j + 10 + 1, 13] = GetPointValueString(partTree.Measure.MeasureDetails[j].Point16);

                        if (partTree.Measure.MeasureDetails[j].AvgRebound > 0 && partTree.Measure.MeasureDetails[j].AvgRebound <= ERROR_BIG)
                        {
                            xlsSheet.Cells[2 * j + 10, 14] = partTree.Measure.MeasureDetails[j].AvgRebound;
                        }
                        if (partTree.Measure.MeasureDetails[j].CompressiveStrength > 0 && partTree.Measure.MeasureDetails[j].CompressiveStrength < ERROR_BIG)
                        {
                            xlsSheet.Cells[2 * j + 10, 15] = partTree.Measure.MeasureDetails[j].CompressiveStrength;
                        }

                        // Columns 2 to 4 hold pouring surface, impact angle and carbonation depth;
                        // this model has no pump column.
                        xlsSheet.Cells[2 * j + 10, 2] = GetLocalizedLookupValue(GlobalVariables.LookupTables.PouringSurface, partTree.Measure.MeasureDetails[j].PouringSurface);
                        xlsSheet.Cells[2 * j + 10, 3] = GetLocalizedLookupValue(GlobalVariables.LookupTables.ImpactAngle, partTree.Measure.MeasureDetails[j].ImpactAngle);
                        xlsSheet.Cells[2 * j + 10, 4] = GetLocalizedLookupValue(GlobalVariables.LookupTables.CarbonationDepth, partTree.Measure.MeasureDetails[j].CarbonationDepth);
                    }

                }
                //166D
                else
                {
                    //最多显示10个区域
                    for (int j = 0; j < 10 && j < partTree.Measure.MeasureDetails.Count; j++)
                    {
                        //显示第一行的内容
                        for (int k = 0; k < 8; k++)
                        {
                            // Any other model lists only averages, ten details per block. Block j
                            // puts details j*10 to j*10+7 in columns 6 to 13 of row 2j+10, and
                            // details j*10+8 and j*10+9 in columns 6 and 7 of row 2j+11. Block 1
                            // thus shows details 10 to 17, then 18 and 19. Indexes past the end of
                            // the list are skipped.
                            if (partTree.Measure.MeasureDetails.Count > j * 10 + k)
                                xlsSheet.Cells[2 * j + 10, k + 6] = partTree.Measure.MeasureDetails[j * 10 + k].AvgRebound;
                        }

                        //显示第二行的内容
                        for (int k = 0; k < 2; k++)
                        {
                            if (partTree.Measure.MeasureDetails.Count > j * 10 + k + 8)
                                xlsSheet.Cells[2 * j + 10 + 1, k + 6] = partTree.Measure.MeasureDetails[j * 10 + k + 8].AvgRebound;
                        }

                        // Column 2 shows the raw pouring surface of detail j, with no lookup. The
                        // summary columns below also use detail j, not the details of the block.
                        xlsSheet.Cells[2 * j + 10, 2] = partTree.Measure.MeasureDetails[j].PouringSurface;

                        if (partTree.Measure.MeasureDetails[j].AvgRebound > 0 && partTree.Measure.MeasureDetails[j].AvgRebound <= ERROR_BIG)
                        {
                            xlsSheet.Cells[2 * j + 10, 14] = partTree.Measure.MeasureDetails[j].AvgRebound;
                        }
                        if (partTree.Measure.MeasureDetails[j].CompressiveStrength > 0 && partTree.Measure.MeasureDetails[j].CompressiveStrength < ERROR_BIG)
                        {
                            xlsSheet.Cells[2 * j + 10, 15] = partTree.Measure.MeasureDetails[j].CompressiveStrength;
                        }
                    }
                }

                // An export name saves the workbook to that file. Without one, Excel is made
                // visible only for the print preview and hidden again afterwards.
                if (!string.IsNullOrEmpty(exportFileName))
                {
                    xlsSheet.SaveAs(exportFileName);
                }
                else
                {
                    xlsSheet.Application.Visible = true;
                    xlsSheet.PrintPreview();
                    xlsSheet.Application.Visible = false;
                }

                xlsSheet = null;
            }
        }

        /// <summary>
        /// A null point becomes empty text, so its cell stays blank.
        /// </summary>
        private static string GetPointValueString(decimal? point)
        {
            if (point != null) return point.Value.ToString();
            else return string.Empty;
        }

        /// <summary>
        /// Lists up to the first 50 details, one per row from row 4, so detail 49 lands on row 53.
        /// Only Point1 to Point10 and the average are shown.
        /// </summary>
        private static void PrintSheet2(PartTree partTree, Worksheet xlsSheet, string exportFileName)
        {
            if (xlsSheet != null)
            {
                //最多显示50个区域
                for (int j = 0; j < partTree.Measure.MeasureDetails.Count && j < 50; j++)
                {
                    xlsSheet.Cells[j + 4, 1] = partTree.Measure.MeasureDetails[j].AreaId;
                    xlsSheet.Cells[j + 4, 2] = partTree.Measure.MeasureDetails[j].PositionId;
                    xlsSheet.Cells[j + 4, 3] = partTree.Measure.MeasureDetails[j].Point1;
                    xlsSheet.Cells[j + 4, 4] = partTree.Measure.MeasureDetails[j].Point2;
                    xlsSheet.Cells[j + 4, 5] = partTree.Measure.MeasureDetails[j].Point3;
                    xlsSheet.Cells[j + 4, 6] = partTree.Measure.MeasureDetails[j].Point4;
                    xlsSheet.Cells[j + 4, 7] = partTree.Measure.MeasureDetails[j].Point5;
                    xlsSheet.Cells[j + 4, 8] = partTree.Measure.MeasureDetails[j].Point6;
                    xlsSheet.Cells[j + 4, 9] = partTree.Measure.MeasureDetails[j].Point7;
                    xlsSheet.Cells[j + 4, 10] = partTree.Measure.MeasureDetails[j].Point8;
                    xlsSheet.Cells[j + 4, 11] = partTree.Measure.MeasureDetails[j].Point9;
                    xlsSheet.Cells[j + 4, 12] = partTree.Measure.MeasureDetails[j].Point10;
                    xlsSheet.Cells[j + 4, 13] = partTree.Measure.MeasureDetails[j].AvgRebound;
                }
                // As on the first sheet, an export file name saves instead of previewing; the
                // whole workbook is written, so the file holds this sheet too.
                if (!string.IsNullOrEmpty(exportFileName))
                {
                    xlsSheet.SaveAs(exportFileName);
                }
                else
                {
                    xlsSheet.Application.Visible = true;
                    xlsSheet.PrintPreview();
                    xlsSheet.Application.Visible = false;
                }
                xlsSheet = null;
            }
        }

        /// <summary>
        /// Continues where PrintSheet2 stops: details 50 to 99 go to rows 4 to 53, with detail 50
        /// on row 4 and detail 99 on row 53. With 50 or fewer details no rows are written, but the
        /// sheet is still saved or previewed.
        /// </summary>
        private static void PrintSheet3(PartTree partTree, Worksheet xlsSheet, string exportFileName)
        {
            if (xlsSheet != null)
            {
                //最多显示50个区域
                for (int j = 50; j < partTree.Measure.MeasureDetails.Count && j < 100; j++)
                {
                    xlsSheet.Cells[j + 4 - 50, 1] = partTree.Measure.MeasureDetails[j].AreaId;
                    xlsSheet.Cells[j + 4 - 50, 2] = partTree.Measure.MeasureDetails[j].PositionId;
                    xlsSheet.Cells[j + 4 - 50, 3] = partTree.Measure.MeasureDetails[j].Point1;
                    xlsSheet.Cells[j + 4 - 50, 4] = partTree.Measure.MeasureDetails[j].Point2;
                    xlsSheet.Cells[j + 4 - 50, 5] = partTree.Measure.MeasureDetails[j].Point3;
                    xlsSheet.Cells[j + 4 - 50, 6] = partTree.Measure.MeasureDetails[j].Point4;
                    xlsSheet.Cells[j + 4 - 50, 7] = partTree.Measure.MeasureDetails[j].Point5;
                    xlsSheet.Cells[j + 4 - 50, 8] = partTree.Measure.MeasureDetails[j].Point6;
                    xlsSheet.Cells[j + 4 - 50, 9] = partTree.Measure.MeasureDetails[j].Point7;
                    xlsSheet.Cells[j + 4 - 50, 10] = partTree.Measure.MeasureDetails[j].Point8;
                    xlsSheet.Cells[j + 4 - 50, 11] = partTree.Measure.MeasureDetails[j].Point9;
                    xlsSheet.Cells[j + 4 - 50, 12] = partTree.Measure.MeasureDetails[j].Point10;
                    xlsSheet.Cells[j + 4 - 50, 13] = partTree.Measure.MeasureDetails[j].AvgRebound;
                }
                // As on the first sheet, an export file name saves instead of previewing; the
                // whole workbook is written, so the file holds this sheet too.
                if (!string.IsNullOrEmpty(exportFileName))
                {
                    xlsSheet.SaveAs(exportFileName);
                }
                else
                {
                    xlsSheet.Application.Visible = true;
                    xlsSheet.PrintPreview();
                    xlsSheet.Application.Visible = false;
                }
                xlsSheet = null;
            }
        }

        /// <summary>
        /// A linear search that returns the value of the first entry whose key equals the given
        /// key. Without a match the key itself is returned, so an unknown code is shown as it is.
        /// </summary>
        private static string GetLookupValue(List<LookupTableItem> items, string key)
        {
            foreach (LookupTableItem item in items)
            {
                if (key == item.ItemKey)
                {
                    return item.ItemValue;
                }
            }

            return key;
        }

        /// <summary>
        /// Same search as GetLookupValue, but it returns the localized text.
        /// </summary>
        private static string GetLocalizedLookupValue(List<LookupTableItem> items, string key)
        {
            foreach (LookupTableItem item in items)
            {
                if (key == item.ItemKey)
                {
                    return item.ItemValueLocalized;
                }
            }

            return key;
        }

        /// <summary>
        /// A non-empty configured model takes precedence. Otherwise the connected instrument's
        /// model is used, passed through DatabaseHelper.ReplaceNullToDefault.
        /// </summary>
        public static string GetInstrumentModel()
        {
            string result = string.IsNullOrEmpty(ConfigHelper.InstrumentModel) ? (DatabaseHelper.ReplaceNullToDefault(GlobalVariables.CurrentInstrumentInfo.InstrumentModel))
                : ConfigHelper.InstrumentModel;
            return result;
        }
    }

}
