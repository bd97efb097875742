/*
 * Handles a second tester model with the same exchange pattern but a wider curve layout: thirteen
 * columns per curve type instead of five, still 256 rows and a scale of 10. ReadPart checks a
 * reply against the fixed length of InstrumentPartInfo224E before parsing it into fields.
 * ReadCurve and WriteCurve derive a start column from the curve type, then read or write thirteen
 * consecutive device columns into Curve1 through Curve13, two rows per exchange, advancing the
 * inherited CurveColumnNumber after every call. Writing is refused for any curve type whose start
 * column is below 26.
 */
using System;
using System.Linq;
using Gartatia.Rebounder.Model;
using Gartatia.Util.Logger;
using System.Windows.Forms;
using System.ComponentModel;
using Gartatia.Rebounder.UI;
using DevExpress.XtraCharts;

namespace Gartatia.Rebounder.DataAccess
{
    public class Instrument224E : Instrument
    {
        /// <summary>
        /// The starting column of 26 equals the start of curve type 2, the lowest one WriteCurve
        /// accepts; both curve methods overwrite it before use.
        /// </summary>
        public Instrument224E()
        {
            HexMultip = 10;
            CurveColumnNumber = 26;
            CurveRowCount = 256;
            CurveColumnCount = 13;
        }

        /// <summary>
        /// An empty InstrumentPartInfo224E supplies the expected reply length and is returned
        /// unchanged when the reply is empty or of another length; otherwise the parsed object is
        /// returned whether or not its Terminator is a newline, and it is null if the parser yields
        /// null.
        /// </summary>
        public override InstrumentPartInfo ReadPart(string partName)
        {
            InstrumentPartInfo224E instrumentPartInfo = new InstrumentPartInfo224E();

            #region ReadData
            // The part name is itself the query, and request and reply are both logged before any
            // length check.
            string receiveMessage = _port.Query(partName);
            Logger.Log.Write(Severity.Info, "Request:{0}, Receive:{1}", partName, receiveMessage);

            if (!string.IsNullOrEmpty(receiveMessage) && receiveMessage.Length == instrumentPartInfo.Length)
            {
                Logger.Log.Write(Severity.Info, "Succesfully read measure data from instrument!");
                instrumentPartInfo = (InstrumentPartInfo224E)BaseHelper.ParseFixedLengthStringRecursion(receiveMessage, typeof(InstrumentPartInfo224E));
                if (instrumentPartInfo != null && instrumentPartInfo.Terminator == "\n")
                {
                    Logger.Log.Write(Severity.Info, "Succesfully parse measure data!");
                }
            }
            else
            {
                Logger.Log.Write(Severity.Error, "Invalid response data. The Length of response data should be {0}", instrumentPartInfo.Length);
            }
            #endregion

            return instrumentPartInfo;
        }

        public override BindingList<StrengthCurve> ReadCurve(BindingList<StrengthCurve> curves, int? curveType)
        {
            // For curveType 1 this is 13, so the reads use device columns 13 to 25 and leave
            // CurveColumnNumber at 26; a null or negative curveType returns the list exactly as
            // passed in.
            CurveColumnNumber = GetCurveStartIndex(curveType);

            if (CurveColumnNumber < 0)
                return curves;

            // Padding to 256 rows gives the callbacks room for addressNumber + 1; a list that is
            // already longer is left as it is.
            if (curves.Count < CurveRowCount)
            {
                for (int i = curves.Count; i < CurveRowCount; i++)
                {
                    curves.Add(new StrengthCurve());
                }
            }


            // In every reply the characters at 7 to 10 hold the value for row addressNumber and
            // those at 11 to 14 hold the value for the next row; both are divided by 10, so a
            // field that ToDecimal reads as 412 is stored as 41.2.
            ReadCurveLine((addressNumber, receiveMessage) =>
            {
                curves[addressNumber].Curve1 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve1 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, CurveColumnNumber++);


            ReadCurveLine((addressNumber, receiveMessage) =>
            {
                curves[addressNumber].Curve2 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve2 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, CurveColumnNumber++);


            ReadCurveLine((addressNumber, receiveMessage) =>
            {
                curves[addressNumber].Curve3 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve3 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, CurveColumnNumber++);


            ReadCurveLine((addressNumber, receiveMessage) =>
            {
                curves[addressNumber].Curve4 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve4 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, CurveColumnNumber++);


            ReadCurveLine((addressNumber, receiveMessage) =>
            {
                curves[addressNumber].Curve5 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve5 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, CurveColumnNumber++);


            // Moving or reordering one of these blocks would shift the later curves onto other
            // device columns, because each block takes whatever value CurveColumnNumber has
            // reached.
            ReadCurveLine((addressNumber, receiveMessage) =>
            {
                curves[addressNumber].Curve6 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve6 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, CurveColumnNumber++);


            ReadCurveLine((addressNumber, receiveMessage) =>
            {
                curves[addressNumber].Curve7 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve7 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, CurveColumnNumber++);


            ReadCurveLine((addressNumber, receiveMessage) =>
            {
                curves[addressNumber].Curve8 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve8 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, CurveColumnNumber++);


            ReadCurveLine((addressNumber, receiveMessage) =>
            {
                curves[addressNumber].Curve9 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve9 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, CurveColumnNumber++);


            ReadCurveLine((addressNumber, receiveMessage) =>
            {
                curves[addressNumber].Curve10 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve10 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, CurveColumnNumber++);


            ReadCurveLine((addressNumber, receiveMessage) =>
            {
                curves[addressNumber].Curve11 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve11 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, CurveColumnNumber++);


            ReadCurveLine((addressNumber, receiveMessage) =>
            {
                curves[addressNumber].Curve12 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve12 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, CurveColumnNumber++);


            // Last of the thirteen columns, the start column plus 12; afterwards CurveColumnNumber
            // sits at the start of the next curve type.
            ReadCurveLine((addressNumber, receiveMessage) =>
            {
                curves[addressNumber].Curve13 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve13 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, CurveColumnNumber++);


            return curves.ToBindingList();
        }

        /// <summary>
        /// curveType times thirteen, so 2 gives 26 and 3 gives 39; null and negative values give
        /// -1.
        /// </summary>
        private int GetCurveStartIndex(int? curveType)
        {
            if (curveType >= 0)
            {
                return (int)curveType * CurveColumnCount;
            }
            else
            {
                return -1;
            }
        }

        public override bool WriteCurve(BindingList<StrengthCurve> curves, int? curveType)
        {
            CurveColumnNumber = GetCurveStartIndex(curveType);
            // With this cut-off, curve types 0 and 1 (starts 0 and 13), as well as null and
            // negative ones, return false before anything is written; curve type 2 and above go
            // on.
            if (CurveColumnNumber < 26)
                return false;

            // Each call sends one column's pair of rows, index and index + 1, encoded in the same
            // order that ReadCurve decodes them; both rows are indexed directly in curves, so the
            // list must already hold them.
            WriteCurve(index =>
            {
                return ConvertDecimalToHex(curves[index].Curve1) + ConvertDecimalToHex(curves[index + 1].Curve1);
            }, CurveColumnNumber++);

            WriteCurve(index =>
            {
                return ConvertDecimalToHex(curves[index].Curve2) + ConvertDecimalToHex(curves[index + 1].Curve2);
            }, CurveColumnNumber++);

            WriteCurve(index =>
            {
                return ConvertDecimalToHex(curves[index].Curve3) + ConvertDecimalToHex(curves[index + 1].Curve3);
            }, CurveColumnNumber++);

            WriteCurve(index =>
            {
                return ConvertDecimalToHex(curves[index].Curve4) + ConvertDecimalToHex(curves[index + 1].Curve4);
            }, CurveColumnNumber++);

            WriteCurve(index =>
            {
                return ConvertDecimalToHex(curves[index].Curve5) + ConvertDecimalToHex(curves[index + 1].Curve5);
            }, CurveColumnNumber++);

            WriteCurve(index =>
            {
                return ConvertDecimalToHex(curves[index].Curve6) + ConvertDecimalToHex(curves[index + 1].Curve6);
            }, CurveColumnNumber++);

            WriteCurve(index =>
            {
                return ConvertDecimalToHex(curves[index].Curve7) + ConvertDecimalToHex(curves[index + 1].Curve7);
            }, CurveColumnNumber++);

            WriteCurve(index =>
            {
                return ConvertDecimalToHex(curves[index].Curve8) + ConvertDecimalToHex(curves[index + 1].Curve8);
            }, CurveColumnNumber++);

            WriteCurve(index =>
            {
                return ConvertDecimalToHex(curves[index].Curve9) + ConvertDecimalToHex(curves[index + 1].Curve9);
            }, CurveColumnNumber++);

            WriteCurve(index =>
            {
                return ConvertDecimalToHex(curves[index].Curve10) + ConvertDecimalToHex(curves[index + 1].Curve10);
            }, CurveColumnNumber++);

            WriteCurve(index =>
            {
                return ConvertDecimalToHex(curves[index].Curve11) + ConvertDecimalToHex(curves[index + 1].Curve11);
            }, CurveColumnNumber++);

            WriteCurve(index =>
            {
                return ConvertDecimalToHex(curves[index].Curve12) + ConvertDecimalToHex(curves[index + 1].Curve12);
            }, CurveColumnNumber++);

            // True is returned once this thirteenth call has run.
            WriteCurve(index =>
            {
                return ConvertDecimalToHex(curves[index].Curve13) + ConvertDecimalToHex(curves[index + 1].Curve13);
            }, CurveColumnNumber++);

            return true;
        }

        /// <summary>
        /// Null cells are written as 0; other values are multiplied by 10, so 41.2 reaches ToHex as
        /// 412, the reverse of the division in ReadCurve.
        /// </summary>
        private string ConvertDecimalToHex(decimal? input)
        {
            input = input ?? 0;
            return ToHex(input * HexMultip);
        }
    }
}
