/*
 * Reads measurement records from one model of instrument through the _port field, and moves its
 * conversion table in both directions. ReadPart sends a part name as a query and parses the reply
 * only when its length exactly matches the expected fixed length. ReadCurve and WriteCurve each
 * work one curve column at a time. For each column they hand the base class a delegate that
 * converts two adjacent rows from or to hex text. HexMultip is the scale they share: reading
 * divides by it and writing multiplies by it, so the two paths stay inverse to each other.
 */
using System;
using System.Linq;
using System.ComponentModel;
using Gartatia.Util.Helper;
using Gartatia.Util.Logger;
using Gartatia.Rebounder.Model;
using Gartatia.Rebounder.Util;
using Gartatia.Rebounder.UI;

namespace Gartatia.Rebounder.DataAccess
{
    /// <summary>
    /// Instrument subclass whose constructor fixes the table geometry and scale; the curve methods
    /// below depend on these values being set before they run.
    /// </summary>
    public class Instrument20 : Instrument
    {
        public Instrument20()
        {
            // Scale used in both directions. A wire field that ToDecimal reads as 355 is stored as
            // 35.5, and 35.5 is multiplied back to 355 before ToHex.
            HexMultip = 10;
            // Column number for WriteCurve, which starts it at 1; each column write there passes
            // the current value and then advances it by one.
            CurveColumnNumber = 1;
            // ReadCurve pads the caller's list to this many rows, so the row indexes its delegates
            // write to exist.
            CurveRowCount = 256;
            // One column for each of the properties Curve1 to Curve19 on StrengthCurve.
            CurveColumnCount = 19;
        }

        /// <summary>
        /// Returns a parsed record only when the reply length equals the length an
        /// InstrumentPartInfo20 declares. On an empty or wrongly sized reply it returns the freshly
        /// constructed, unparsed object, not null.
        /// </summary>
        public override InstrumentPartInfo ReadPart(string partName)
        {
            // Created first so its Length can validate the reply, and kept as the return value if
            // validation fails.
            InstrumentPartInfo20 part = new InstrumentPartInfo20();
            string data = _port.Query(partName);
            // The IsNullOrEmpty test comes first so a null reply never reaches the Length
            // comparison.
            if (!string.IsNullOrEmpty(data) && data.Length == part.Length)
            {
                Logger.Log.Write(Severity.Warn, "Succesfully read measure data from instrument!");
                // Parsing replaces the placeholder. Whatever the parser returns, including null,
                // is what the method returns.
                part = (InstrumentPartInfo20)BaseHelper.ParseFixedLengthStringRecursion(data, typeof(InstrumentPartInfo20));
                // The terminator check only decides whether success is logged. A part whose
                // Terminator is not a newline is still returned.
                if (part != null && part.Terminator == "\n")
                {
                    Logger.Log.Write(Severity.Warn, "Succesfully parse measure data!");
                }
            }
            else
            {
                Logger.Log.Write(Severity.Error, "Invalid response data. The Length of response data should be {0}", part.Length);
            }

            return part;
        }

        /// <summary>
        /// Fills the caller's list in place, column by column, and passes that same list to
        /// ToBindingList for the result. A null list throws at the Count check.
        /// </summary>
        public override BindingList<StrengthCurve> ReadCurve(BindingList<StrengthCurve> curves, int? curveType)
        {
            // The post-increment hands 1 to the first ReadCurveLine call and 19 to the last. The
            // call order must therefore stay aligned with Curve1 through Curve19.
            int lineNumber = 1;

            // A list shorter than CurveRowCount, including an empty one, gets blank StrengthCurve
            // rows appended. Longer lists are left as they are.
            if (curves.Count < CurveRowCount)
            {
                for (int i = curves.Count; i < CurveRowCount; i++)
                {
                    curves.Add(new StrengthCurve());
                }
            }

            // Each reply carries two values for one column. Characters 7 to 10 go to row
            // addressNumber and characters 11 to 14 to the row after it, each divided by
            // HexMultip. For example, a field ToDecimal reads as 500 stores 50 in Curve1. A reply
            // shorter than 15 characters makes Substring throw.
            ReadCurveLine(delegate(int addressNumber, string receiveMessage)
            {
                curves[addressNumber].Curve1 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve1 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, lineNumber++);

            // Same layout as the first column; only the target property and the line number, now
            // 2, change.
            ReadCurveLine(delegate(int addressNumber, string receiveMessage)
            {
                curves[addressNumber].Curve2 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve2 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, lineNumber++);

            ReadCurveLine(delegate(int addressNumber, string receiveMessage)
            {
                curves[addressNumber].Curve3 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve3 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, lineNumber++);

            ReadCurveLine(delegate(int addressNumber, string receiveMessage)
            {
                curves[addressNumber].Curve4 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve4 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, lineNumber++);

            ReadCurveLine(delegate(int addressNumber, string receiveMessage)
            {
                curves[addressNumber].Curve5 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve5 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, lineNumber++);

            ReadCurveLine(delegate(int addressNumber, string receiveMessage)
            {
                curves[addressNumber].Curve6 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve6 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, lineNumber++);

            ReadCurveLine(delegate(int addressNumber, string receiveMessage)
            {
                curves[addressNumber].Curve7 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve7 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, lineNumber++);

            ReadCurveLine(delegate(int addressNumber, string receiveMessage)
            {
                curves[addressNumber].Curve8 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve8 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, lineNumber++);

            // Ninth column. Its delegate must keep writing Curve9 for the line number it is called
            // with, or values land in the wrong column.
            ReadCurveLine(delegate(int addressNumber, string receiveMessage)
            {
                curves[addressNumber].Curve9 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve9 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, lineNumber++);

            ReadCurveLine(delegate(int addressNumber, string receiveMessage)
            {
                curves[addressNumber].Curve10 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve10 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, lineNumber++);

            ReadCurveLine(delegate(int addressNumber, string receiveMessage)
            {
                curves[addressNumber].Curve11 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve11 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, lineNumber++);

            ReadCurveLine(delegate(int addressNumber, string receiveMessage)
            {
                curves[addressNumber].Curve12 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve12 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, lineNumber++);

            ReadCurveLine(delegate(int addressNumber, string receiveMessage)
            {
                curves[addressNumber].Curve13 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve13 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, lineNumber++);

            ReadCurveLine(delegate(int addressNumber, string receiveMessage)
            {
                curves[addressNumber].Curve14 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve14 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, lineNumber++);

            ReadCurveLine(delegate(int addressNumber, string receiveMessage)
            {
                curves[addressNumber].Curve15 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve15 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, lineNumber++);

            ReadCurveLine(delegate(int addressNumber, string receiveMessage)
            {
                curves[addressNumber].Curve16 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve16 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, lineNumber++);

            ReadCurveLine(delegate(int addressNumber, string receiveMessage)
            {
                curves[addressNumber].Curve17 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve17 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, lineNumber++);

            ReadCurveLine(delegate(int addressNumber, string receiveMessage)
            {
                curves[addressNumber].Curve18 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve18 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, lineNumber++);

            // Last column, called with lineNumber 19, which equals CurveColumnCount.
            ReadCurveLine(delegate(int addressNumber, string receiveMessage)
            {
                curves[addressNumber].Curve19 = ToDecimal(receiveMessage.Substring(7, 4)) / HexMultip;
                curves[addressNumber + 1].Curve19 = ToDecimal(receiveMessage.Substring(11, 4)) / HexMultip;
            }, lineNumber++);

            // Rows that no reply reached keep whatever they had before, or stay blank if they were
            // added by the padding above.
            return curves.ToBindingList<StrengthCurve>();
        }

        /// <summary>
        /// Mirrors ReadCurve. For each of the 19 columns, the base WriteCurve receives a delegate
        /// that, given a row index, joins the hex text of that row and the next one. This method
        /// does not pad curves, so the list must already hold every row up to index + 1 for each
        /// index the base passes.
        /// </summary>
        public override bool WriteCurve(BindingList<StrengthCurve> curves, int? curveType)
        {
            CurveColumnNumber = 1;
            // CurveColumnNumber++ passes the current value and then advances the property, so the
            // calls get consecutive column numbers in Curve1 to Curve19 order. Each concatenation
            // puts the row at index before the row at index + 1, matching the order ReadCurve
            // reads the two fields.
            WriteCurve(delegate(int index)
            {
                return (ConvertDecimalToHex(curves[index].Curve1) + ConvertDecimalToHex(curves[index + 1].Curve1));
            }, CurveColumnNumber++);

            WriteCurve(delegate(int index)
            {
                return (ConvertDecimalToHex(curves[index].Curve2) + ConvertDecimalToHex(curves[index + 1].Curve2));
            }, CurveColumnNumber++);

            WriteCurve(delegate(int index)
            {
                return (ConvertDecimalToHex(curves[index].Curve3) + ConvertDecimalToHex(curves[index + 1].Curve3));
            }, CurveColumnNumber++);

            WriteCurve(delegate(int index)
            {
                return (ConvertDecimalToHex(curves[index].Curve4) + ConvertDecimalToHex(curves[index + 1].Curve4));
            }, CurveColumnNumber++);

            WriteCurve(delegate(int index)
            {
                return (ConvertDecimalToHex(curves[index].Curve5) + ConvertDecimalToHex(curves[index + 1].Curve5));
            }, CurveColumnNumber++);

            WriteCurve(delegate(int index)
            {
                return (ConvertDecimalToHex(curves[index].Curve6) + ConvertDecimalToHex(curves[index + 1].Curve6));
            }, CurveColumnNumber++);

            WriteCurve(delegate(int index)
            {
                return (ConvertDecimalToHex(curves[index].Curve7) + ConvertDecimalToHex(curves[index + 1].Curve7));
            }, CurveColumnNumber++);

            WriteCurve(delegate(int index)
            {
                return (ConvertDecimalToHex(curves[index].Curve8) + ConvertDecimalToHex(curves[index + 1].Curve8));
            }, CurveColumnNumber++);

            WriteCurve(delegate(int index)
            {
                return (ConvertDecimalToHex(curves[index].Curve9) + ConvertDecimalToHex(curves[index + 1].Curve9));
            }, CurveColumnNumber++);

            // Tenth column. As in ReadCurve, the delegate's property must match its position in
            // this sequence, because the column number comes from call order alone.
            WriteCurve(delegate(int index)
            {
                return (ConvertDecimalToHex(curves[index].Curve10) + ConvertDecimalToHex(curves[index + 1].Curve10));
            }, CurveColumnNumber++);

            WriteCurve(delegate(int index)
            {
                return (ConvertDecimalToHex(curves[index].Curve11) + ConvertDecimalToHex(curves[index + 1].Curve11));
            }, CurveColumnNumber++);

            WriteCurve(delegate(int index)
            {
                return (ConvertDecimalToHex(curves[index].Curve12) + ConvertDecimalToHex(curves[index + 1].Curve12));
            }, CurveColumnNumber++);

            WriteCurve(delegate(int index)
            {
                return (ConvertDecimalToHex(curves[index].Curve13) + ConvertDecimalToHex(curves[index + 1].Curve13));
            }, CurveColumnNumber++);

            WriteCurve(delegate(int index)
            {
                return (ConvertDecimalToHex(curves[index].Curve14) + ConvertDecimalToHex(curves[index + 1].Curve14));
            }, CurveColumnNumber++);

            WriteCurve(delegate(int index)
            {
                return (ConvertDecimalToHex(curves[index].Curve15) + ConvertDecimalToHex(curves[index + 1].Curve15));
            }, CurveColumnNumber++);

            WriteCurve(delegate(int index)
            {
                return (ConvertDecimalToHex(curves[index].Curve16) + ConvertDecimalToHex(curves[index + 1].Curve16));
            }, CurveColumnNumber++);

            WriteCurve(delegate(int index)
            {
                return (ConvertDecimalToHex(curves[index].Curve17) + ConvertDecimalToHex(curves[index + 1].Curve17));
            }, CurveColumnNumber++);

            WriteCurve(delegate(int index)
            {
                return (ConvertDecimalToHex(curves[index].Curve18) + ConvertDecimalToHex(curves[index + 1].Curve18));
            }, CurveColumnNumber++);

            // Last column, taking Curve19 from the same row pair layout as the others.
            WriteCurve(delegate(int index)
            {
                return (ConvertDecimalToHex(curves[index].Curve19) + ConvertDecimalToHex(curves[index + 1].Curve19));
            }, CurveColumnNumber++);
            return true;
        }

        /// <summary>
        /// A null cell is written as zero instead of failing.
        /// </summary>
        private string ConvertDecimalToHex(decimal? input)
        {
            // Substituting 0 here means the multiplication below always has a value, so ToHex
            // never sees null.
            input = input ?? 0;
            // Scales up before formatting. For example, 35.5 times 10 gives 355, and 0 from an
            // empty cell stays 0.
            return ToHex((input * HexMultip));
        }
    }
}
