/*
 * Adapts the base Instrument to one instrument model by reading a fixed-length part record from
 * the port and by reading or writing six strength curves of 251 rows each. Curve values travel as
 * scaled integers: they are divided by HexMultip (100) on read and multiplied by it on write, so
 * two decimal places survive the round trip. Both curve methods reset the shared CurveColumnNumber
 * and then pass one callback per column, Curve1 to Curve6, to the base ReadCurveLine or
 * WriteCurve. Those base methods supply the row index and, when reading, the received message, and
 * each callback handles two adjacent rows at once.
 */
#region using
using System;
using System.Linq;
using System.ComponentModel;
using Gartatia.Rebounder.Model;
using Gartatia.Util.Logger;
using Gartatia.Rebounder.UI;
#endregion

namespace Gartatia.Rebounder.DataAccess
{
    public class Instrument75D : Instrument
    {
        public Instrument75D()
        {
            // Scale factor shared by both directions: ReadCurve divides by it and
            // ConvertDecimalToHex multiplies by it, so changing it changes reading and writing
            // together.
            this.HexMultip = 100;
            // Each curve call starts this at 1 and consumes it with a post-increment, so the six
            // curves use column numbers 1 to 6 in order.
            this.CurveColumnNumber = 1;
            // ReadCurve pads the curve list up to this many rows; the six columns match the six
            // Curve properties filled below.
            this.CurveRowCount = 251;
            this.CurveColumnCount = 6;
        }

        #region public

        public override InstrumentPartInfo ReadPart(string partName)
        {
            InstrumentPartInfo75D partInfo = new InstrumentPartInfo75D();
            // The part name is sent as the query, and the reply must be exactly as long as the
            // fixed-length layout of InstrumentPartInfo75D.
            string buffer = this._port.Query(partName);
            if (!string.IsNullOrEmpty(buffer) && buffer.Length == partInfo.Length)
            {
                Gartatia.Util.Logger.Logger.Log.Write(Severity.Trace, "Succesfully read measure data from instrument!");
                partInfo = (InstrumentPartInfo75D)BaseHelper.ParseFixedLengthStringRecursion(buffer, typeof(InstrumentPartInfo75D));
                // If the parser yields null or the record does not end in a newline, no success is
                // logged and the parsed result still falls through to the final return.
                if (partInfo != null && partInfo.Terminator == "\n")
                {
                    Gartatia.Util.Logger.Logger.Log.Write(Severity.Trace, "Succesfully parse measure data!");
                    return partInfo;
                }
            }
            else
            {
                Gartatia.Util.Logger.Logger.Log.Write(Severity.Exception, "Invalid response data. The Length of response data should be {0}", partInfo.Length);
            }
            // After a length mismatch this is the newly constructed, unparsed instance.
            return partInfo;
        }

        public override BindingList<StrengthCurve> ReadCurve(BindingList<StrengthCurve> curves, int? curveType)
        {
            // Reset so that Curve1 always maps to column 1, even if an earlier call left the
            // counter at 7.
            this.CurveColumnNumber = 1;
            // Padding is needed because the callbacks assign by index, and a shorter list would
            // throw once addressNumber or addressNumber + 1 passes its end; a longer list is left
            // as it is.
            if (curves.Count < this.CurveRowCount)
            {
                for (int i = curves.Count; i < this.CurveRowCount; i++)
                    curves.Add(new StrengthCurve());
            }
            ReadCurveLine((addressNumber, receiveMessage) =>
                {
                    // Each reply carries two 4-character values at offsets 7 and 11, one for row
                    // addressNumber and one for the row after it; for example, a converted value
                    // of 1234 becomes 12.34.
                    curves[addressNumber].Curve1 = ToDecimal(receiveMessage.Substring(7, 4)) / this.HexMultip;
                    curves[addressNumber + 1].Curve1 = ToDecimal(receiveMessage.Substring(11, 4)) / this.HexMultip;
                }, this.CurveColumnNumber++);
            ReadCurveLine((addressNumber, receiveMessage) =>
                {
                    curves[addressNumber].Curve2 = ToDecimal(receiveMessage.Substring(7, 4)) / this.HexMultip;
                    curves[addressNumber + 1].Curve2 = ToDecimal(receiveMessage.Substring(11, 4)) / this.HexMultip;
                }, this.CurveColumnNumber++);
            ReadCurveLine((addressNumber, receiveMessage) =>
                {
                    curves[addressNumber].Curve3 = ToDecimal(receiveMessage.Substring(7, 4)) / this.HexMultip;
                    curves[addressNumber + 1].Curve3 = ToDecimal(receiveMessage.Substring(11, 4)) / this.HexMultip;
                }, this.CurveColumnNumber++);
            ReadCurveLine((addressNumber, receiveMessage) =>
                {
                    curves[addressNumber].Curve4 = ToDecimal(receiveMessage.Substring(7, 4)) / this.HexMultip;
                    curves[addressNumber + 1].Curve4 = ToDecimal(receiveMessage.Substring(11, 4)) / this.HexMultip;
                }, this.CurveColumnNumber++);
            ReadCurveLine((addressNumber, receiveMessage) =>
                {
                    curves[addressNumber].Curve5 = ToDecimal(receiveMessage.Substring(7, 4)) / this.HexMultip;
                    curves[addressNumber + 1].Curve5 = ToDecimal(receiveMessage.Substring(11, 4)) / this.HexMultip;
                }, this.CurveColumnNumber++);
            ReadCurveLine((addressNumber, receiveMessage) =>
                {
                    curves[addressNumber].Curve6 = ToDecimal(receiveMessage.Substring(7, 4)) / this.HexMultip;
                    curves[addressNumber + 1].Curve6 = ToDecimal(receiveMessage.Substring(11, 4)) / this.HexMultip;
                }, this.CurveColumnNumber++);

            return UIHelper.ToBindingList<StrengthCurve>(curves);

        }


        public override bool WriteCurve(BindingList<StrengthCurve> curves, int? curveType)
        {
            // Uses the same column reset and order as ReadCurve; each callback joins the encoded
            // values for rows index and index + 1, mirroring the two-value layout that is read
            // above.
            this.CurveColumnNumber = 1;
            WriteCurve((index) =>
            {
                return ConvertDecimalToHex(curves[index].Curve1) + ConvertDecimalToHex(curves[index + 1].Curve1);
            }, this.CurveColumnNumber++);

            WriteCurve((index) =>
            {
                return ConvertDecimalToHex(curves[index].Curve2) + ConvertDecimalToHex(curves[index + 1].Curve2);
            }, this.CurveColumnNumber++);

            WriteCurve((index) =>
            {
                return ConvertDecimalToHex(curves[index].Curve3) + ConvertDecimalToHex(curves[index + 1].Curve3);
            }, this.CurveColumnNumber++);
            WriteCurve((index) =>
            {
                return ConvertDecimalToHex(curves[index].Curve4) + ConvertDecimalToHex(curves[index + 1].Curve4);
            }, this.CurveColumnNumber++);
            WriteCurve((index) =>
            {
                return ConvertDecimalToHex(curves[index].Curve5) + ConvertDecimalToHex(curves[index + 1].Curve5);
            }, this.CurveColumnNumber++);
            WriteCurve((index) =>
            {
                return ConvertDecimalToHex(curves[index].Curve6) + ConvertDecimalToHex(curves[index + 1].Curve6);
            }, this.CurveColumnNumber++);
            // Reached once all six column writes have returned; the result does not depend on
            // them.
            return true;
        }


        #endregion
        #region private
        private string ConvertDecimalToHex(decimal? input)
        {
            // A missing value is sent as zero; for example, 12.34 becomes 1234 before ToHex
            // encodes it.
            input = input ?? 0;
            return ToHex(input * this.HexMultip);
        }
        #endregion
    }
}
