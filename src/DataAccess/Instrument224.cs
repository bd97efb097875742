/*
 * Talks to one tester model through the inherited port. ReadPart sends a part name and accepts the
 * reply only when its length equals that of an InstrumentPartInfo224, then parses it into fields.
 * ReadCurve and WriteCurve move one curve type, five columns wide, between the device and a list
 * of StrengthCurve rows, two rows per exchange, scaled by HexMultip. Both set the inherited
 * CurveColumnNumber from the curve type and advance it after each column, so the order of the
 * calls decides which device column maps to Curve1 through Curve5.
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
    public class Instrument224 : Instrument
    {
        /// <summary>
        /// Values are scaled by 10, with 256 rows and five columns per curve type; the start column
        /// set here is replaced by GetCurveStartIndex on every read or write.
        /// </summary>
        public Instrument224()
        {
            HexMultip = 10;
            CurveColumnNumber = 5;
            CurveRowCount = 256;
            CurveColumnCount = 5;
        }

        /// <summary>
        /// Returns an empty InstrumentPartInfo224 when the reply is empty or has the wrong length,
        /// otherwise the parsed object; the Terminator check only governs the success log, so a
        /// reply that does not end in a newline is still returned.
        /// </summary>
        public override InstrumentPartInfo ReadPart(string partName)
        {
            InstrumentPartInfo224 instrumentPartInfo = new InstrumentPartInfo224();

            #region ReadData
            string receiveMessage = _port.Query(partName);
            Logger.Log.Write(Severity.Info, "Request:{0}, Receive:{1}", partName, receiveMessage);

            if (!string.IsNullOrEmpty(receiveMessage) && receiveMessage.Length == instrumentPartInfo.Length)
            {
                Logger.Log.Write(Severity.Info, "Succesfully read measure data from instrument!");
                instrumentPartInfo = (InstrumentPartInfo224)BaseHelper.ParseFixedLengthStringRecursion(receiveMessage, typeof(InstrumentPartInfo224));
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
            // For curveType 2 this is 10, so the reads below use device columns 10 to 14 and leave
            // CurveColumnNumber at 15; a null or negative curveType returns the list untouched and
            // unpadded.
            CurveColumnNumber = GetCurveStartIndex(curveType);

            if (CurveColumnNumber < 0)
                return curves;

            if (curves.Count < CurveRowCount)
            {
                for (int i = curves.Count; i < CurveRowCount; i++)
                {
                    curves.Add(new StrengthCurve());
                }
            }


            // Each reply carries two four-character values, at positions 7 and 11, for row
            // addressNumber and the row after it; a field that ToDecimal reads as 253 is stored as
            // 25.3.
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


            return curves.ToBindingList();
        }

        /// <summary>
        /// A null curveType fails the lifted &gt;= comparison and, like a negative one, yields -1.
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

        /// <summary>
        /// Returns false before sending anything for a null or negative curveType; the callbacks
        /// index rows index and index + 1 directly, so the list needs the rows that ReadCurve's
        /// padding to CurveRowCount provides.
        /// </summary>
        public override bool WriteCurve(BindingList<StrengthCurve> curves, int? curveType)
        {
            CurveColumnNumber = GetCurveStartIndex(curveType);
            if (CurveColumnNumber < 0)
                return false;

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

            return true;
        }

        /// <summary>
        /// Reverse of the read scaling: null becomes 0, and 25.3 becomes 253 before ToHex encodes
        /// it.
        /// </summary>
        private string ConvertDecimalToHex(decimal? input)
        {
            input = input ?? 0;
            return ToHex(input * HexMultip);
        }
    }
}
