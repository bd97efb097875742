/*
 * Implements another instrument model on top of Instrument with the same steps as Instrument75D,
 * differing in its use of InstrumentPartInfo75W as the part record. ReadPart checks the reply
 * length against that record, parses it, and checks for a newline terminator. The curve methods
 * move six 251-row columns through the base ReadCurveLine and WriteCurve, with one callback per
 * column that covers two neighbouring rows. Values are scaled by HexMultip, dividing on read and
 * multiplying on write, so the two directions stay consistent only while both use the same factor.
 */
#region using
using System;
using System.Linq;
using Gartatia.Util.Logger;
using Gartatia.Rebounder.UI;
using Gartatia.Rebounder.Model;
using System.ComponentModel;
#endregion

namespace Gartatia.Rebounder.DataAccess
{
    public class Instrument75W : Instrument
    {
        public Instrument75W()
        {
            // Read values are divided by this and written values are multiplied by it, giving two
            // decimal places.
            this.HexMultip = 100;
            // Each curve call starts this at 1 and takes it with a post-increment, so Curve1 to
            // Curve6 use column numbers 1 through 6.
            this.CurveColumnNumber = 1;
            // Minimum list length that ReadCurve ensures; six columns correspond to Curve1 through
            // Curve6.
            this.CurveRowCount = 251;
            this.CurveColumnCount = 6;
        }
        public override InstrumentPartInfo ReadPart(string partName)
        {
            InstrumentPartInfo75W partInfo = new InstrumentPartInfo75W();
            // The reply length must equal the InstrumentPartInfo75W record length before parsing
            // is attempted.
            string buffer = this._port.Query(partName);

            if (!string.IsNullOrEmpty(buffer) && buffer.Length == partInfo.Length)
            {
                Gartatia.Util.Logger.Logger.Log.Write(Severity.Trace, "Succesfully read measure data from instrument!");
                partInfo = (InstrumentPartInfo75W)BaseHelper.ParseFixedLengthStringRecursion(buffer, typeof(InstrumentPartInfo75W));
                // A null parse result or a missing newline terminator only skips the success
                // trace; the parsed value still reaches the final return.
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
            // When the length check failed, this is the empty instance created at the top.
            return partInfo;
        }
        private string ConvertDecimalToHex(decimal? input)
        {
            // Null is written as zero; for example, 5.5 is scaled to 550 and then passed to ToHex.
            input = input ?? 0;
            return ToHex(input * this.HexMultip);
        }


        public override BindingList<StrengthCurve> ReadCurve(BindingList<StrengthCurve> curves, int? curveType)
        {
            // Reset first, because each curve call below consumes the counter and a previous call
            // leaves it at 7.
            this.CurveColumnNumber = 1;
            // The callbacks write into curves by index up to row 250, so a shorter list is
            // extended with blank rows; extra rows are kept.
            if (curves.Count < this.CurveRowCount)
            {
                for (int i = curves.Count; i < this.CurveRowCount; i++)
                    curves.Add(new StrengthCurve());
            }
            ReadCurveLine((addressNumber, receiveMessage) =>
                {
                    // Offsets 7 and 11 each hold a 4-character value for two consecutive rows; a
                    // converted value of 550 becomes 5.5.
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
            // Columns are written in the order 1 to 6, and each callback returns the encoded
            // values of rows index and index + 1 joined together.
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
            // Returned after the six column writes regardless of their outcome.
            return true;
        }


    }
}
