/*
 * Specialises the serial instrument for a model whose curve table is 256 rows by 13 columns of
 * 4-hex-digit values scaled by 10. ReadPart sends the part name itself as the query and parses a
 * fixed-length reply into a part record. ReadCurve and WriteCurve turn a curve type into a start
 * column, then make 13 base-class column transfers in order. Each transfer gets a lambda that maps
 * one two-row reply or frame onto the matching Curve1..Curve13 property. CurveColumnNumber is
 * shared state: each call overwrites it and post-increments it once per column, so it ends 13 past
 * the start.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Gartatia.Rebounder.Model;
using Gartatia.Rebounder.UI;
using Gartatia.Util.Logger;

namespace Gartatia.Rebounder.DataAccess
{
    public class Instrument225 : Instrument
    {
        public Instrument225() 
            : base()
        {
            // The base class reads these values: CurveRowCount bounds the row loop in
            // ReadCurveLine and WriteCurve, and HexMultip is the fixed-point scale used in both
            // directions.
            this.HexMultip = 10;
            // This start column is overwritten by every ReadCurve and WriteCurve call before it is
            // used.
            this.CurveColumnNumber = 26;
            this.CurveRowCount = 256;
            this.CurveColumnCount = 13;
        }

        public override InstrumentPartInfo ReadPart(string partName)
        {
            // A fresh record is built first because its Length is the expected reply length; if
            // the reply is empty or has another length, this unfilled record is returned rather
            // than null.
            InstrumentPartInfo225 partInfo = new InstrumentPartInfo225();
            string receive = this._port.Query(partName);
            Logger.Log.Write(Severity.Info, "Request:{0}, Receive:{1}", partName, receive);

            if (!string.IsNullOrEmpty(receive) && receive.Length == partInfo.Length)
            {
                Logger.Log.Write(Severity.Info, "Succesfully read measure data from instrument!");

                // Parsing replaces the record, and when the parse yields null, null is what the
                // method returns.
                partInfo = (InstrumentPartInfo225)BaseHelper.ParseFixedLengthStringRecursion(receive, typeof(InstrumentPartInfo225));
                // A terminator other than a newline only suppresses the success log; the parsed
                // record is returned either way.
                if (partInfo != null && partInfo.Terminator == "\n")
                {
                    Logger.Log.Write(Severity.Info, "Succesfully parse measure data!");
                }
            }
            else
                Logger.Log.Write(Severity.Error, "Invalid response data. The Length of response data should be {0}", partInfo.Length);

            return partInfo;
        }


        public override BindingList<StrengthCurve> ReadCurve(BindingList<StrengthCurve> curves, int? curveType)
        {
            // The start column is curveType times 13, e.g. curve type 2 gives column 26 and the
            // calls below use columns 26 to 38; a null or negative type gives -1 and leaves the
            // list untouched.
            this.CurveColumnNumber = this.GetCurveStartIndex(curveType);
            if (this.CurveColumnNumber < 0)
                return curves; //if the starting curve index in invalid, return


            // Padding to 256 rows is needed because each reply writes rows i and i+1 by index for
            // every even i up to 254; rows beyond 256 are kept but never filled.
            if (curves.Count < this.CurveRowCount)
                for (int i = curves.Count; i < this.CurveRowCount; i++)
                    curves.Add(new StrengthCurve());

            // The post-increment hands the current column to ReadCurveLine and then advances it,
            // so these 13 calls must stay in this order to map column start+k to Curve(k+1); rows
            // whose reply was missing or not 16 characters keep their earlier values.
            this.ReadCurveLine(
                (addressNumber, receiveMessage) =>
                {
                    // Characters 7-10 and 11-14 of the 16-character reply hold the two rows as
                    // hex, e.g. "00FD" is 253, stored as 25.3 after dividing by HexMultip.
                    curves[addressNumber].Curve1 = Instrument.ToDecimal(receiveMessage.Substring(7, 4)) / this.HexMultip;
                    curves[addressNumber + 1].Curve1 = Instrument.ToDecimal(receiveMessage.Substring(11, 4)) / this.HexMultip;
                },
                this.CurveColumnNumber++);

            this.ReadCurveLine(
                (addressNumber, receiveMessage) =>
                {
                    curves[addressNumber].Curve2 = Instrument.ToDecimal(receiveMessage.Substring(7, 4)) / this.HexMultip;
                    curves[addressNumber + 1].Curve2 = Instrument.ToDecimal(receiveMessage.Substring(11, 4)) / this.HexMultip;
                },
                this.CurveColumnNumber++);


            this.ReadCurveLine(
                (addressNumber, receiveMessage) =>
                {
                    curves[addressNumber].Curve3 = Instrument.ToDecimal(receiveMessage.Substring(7, 4)) / this.HexMultip;
                    curves[addressNumber + 1].Curve3 = Instrument.ToDecimal(receiveMessage.Substring(11, 4)) / this.HexMultip;
                },
                this.CurveColumnNumber++);

            this.ReadCurveLine(
                (addressNumber, receiveMessage) =>
                {
                    curves[addressNumber].Curve4 = Instrument.ToDecimal(receiveMessage.Substring(7, 4)) / this.HexMultip;
                    curves[addressNumber + 1].Curve4 = Instrument.ToDecimal(receiveMessage.Substring(11, 4)) / this.HexMultip;
                },
                this.CurveColumnNumber++);

            this.ReadCurveLine(
                (addressNumber, receiveMessage) =>
                {
                    curves[addressNumber].Curve5 = Instrument.ToDecimal(receiveMessage.Substring(7, 4)) / this.HexMultip;
                    curves[addressNumber + 1].Curve5 = Instrument.ToDecimal(receiveMessage.Substring(11, 4)) / this.HexMultip;
                },
                this.CurveColumnNumber++);


            this.ReadCurveLine(
                (addressNumber, receiveMessage) =>
                {
                    curves[addressNumber].Curve6 = Instrument.ToDecimal(receiveMessage.Substring(7, 4)) / this.HexMultip;
                    curves[addressNumber + 1].Curve6 = Instrument.ToDecimal(receiveMessage.Substring(11, 4)) / this.HexMultip;
                },
                this.CurveColumnNumber++);

            this.ReadCurveLine(
                (addressNumber, receiveMessage) =>
                {
                    curves[addressNumber].Curve7 = Instrument.ToDecimal(receiveMessage.Substring(7, 4)) / this.HexMultip;
                    curves[addressNumber + 1].Curve7 = Instrument.ToDecimal(receiveMessage.Substring(11, 4)) / this.HexMultip;
                },
                this.CurveColumnNumber++);


            this.ReadCurveLine(
                (addressNumber, receiveMessage) =>
                {
                    curves[addressNumber].Curve8 = Instrument.ToDecimal(receiveMessage.Substring(7, 4)) / this.HexMultip;
                    curves[addressNumber + 1].Curve8 = Instrument.ToDecimal(receiveMessage.Substring(11, 4)) / this.HexMultip;
                },
                this.CurveColumnNumber++);

            this.ReadCurveLine(
                (addressNumber, receiveMessage) =>
                {
                    curves[addressNumber].Curve9 = Instrument.ToDecimal(receiveMessage.Substring(7, 4)) / this.HexMultip;
                    curves[addressNumber + 1].Curve9 = Instrument.ToDecimal(receiveMessage.Substring(11, 4)) / this.HexMultip;
                },
                this.CurveColumnNumber++);

            this.ReadCurveLine(
                (addressNumber, receiveMessage) =>
                {
                    curves[addressNumber].Curve10 = Instrument.ToDecimal(receiveMessage.Substring(7, 4)) / this.HexMultip;
                    curves[addressNumber + 1].Curve10 = Instrument.ToDecimal(receiveMessage.Substring(11, 4)) / this.HexMultip;
                },
                this.CurveColumnNumber++);


            this.ReadCurveLine(
                (addressNumber, receiveMessage) =>
                {
                    curves[addressNumber].Curve11 = Instrument.ToDecimal(receiveMessage.Substring(7, 4)) / this.HexMultip;
                    curves[addressNumber + 1].Curve11 = Instrument.ToDecimal(receiveMessage.Substring(11, 4)) / this.HexMultip;
                },
                this.CurveColumnNumber++);

            this.ReadCurveLine(
                (addressNumber, receiveMessage) =>
                {
                    curves[addressNumber].Curve12 = Instrument.ToDecimal(receiveMessage.Substring(7, 4)) / this.HexMultip;
                    curves[addressNumber + 1].Curve12 = Instrument.ToDecimal(receiveMessage.Substring(11, 4)) / this.HexMultip;
                },
                this.CurveColumnNumber++);


            this.ReadCurveLine(
                (addressNumber, receiveMessage) =>
                {
                    curves[addressNumber].Curve13 = Instrument.ToDecimal(receiveMessage.Substring(7, 4)) / this.HexMultip;
                    curves[addressNumber + 1].Curve13 = Instrument.ToDecimal(receiveMessage.Substring(11, 4)) / this.HexMultip;
                },
                this.CurveColumnNumber++);
            return UIHelper.ToBindingList<StrengthCurve>(curves);
        }

        /// <summary>
        /// Maps a curve type to its first column at 13 columns per type; null and negative types
        /// map to -1.
        /// </summary>
        private int GetCurveStartIndex(int? curveType)
        {
            if (curveType != null && curveType >= 0)
                return curveType.Value * this.CurveColumnCount;
            else
                return -1;
        }

        public override bool WriteCurve(BindingList<StrengthCurve> curves, int? curveType)
        {
            this.CurveColumnNumber = this.GetCurveStartIndex(curveType);
            // Writing needs a start of at least 26, so only curve type 2 or above reaches the
            // device; null, 0 and 1 return false with nothing sent.
            if (this.CurveColumnNumber < 26) return false; //if the starting curve index in invalid, return

            // Each lambda joins the 4-digit codes for rows index and index+1 into the 8-digit
            // payload of one Q03 frame; curves must hold at least 256 rows or the indexer throws.
            this.WriteCurve((index) => { return this.ConvertDecimalToHex(curves[index].Curve1) + this.ConvertDecimalToHex(curves[index + 1].Curve1); }, this.CurveColumnNumber++);
            this.WriteCurve((index) => { return this.ConvertDecimalToHex(curves[index].Curve2) + this.ConvertDecimalToHex(curves[index + 1].Curve2); }, this.CurveColumnNumber++);
            this.WriteCurve((index) => { return this.ConvertDecimalToHex(curves[index].Curve3) + this.ConvertDecimalToHex(curves[index + 1].Curve3); }, this.CurveColumnNumber++);
            this.WriteCurve((index) => { return this.ConvertDecimalToHex(curves[index].Curve4) + this.ConvertDecimalToHex(curves[index + 1].Curve4); }, this.CurveColumnNumber++);
            this.WriteCurve((index) => { return this.ConvertDecimalToHex(curves[index].Curve5) + this.ConvertDecimalToHex(curves[index + 1].Curve5); }, this.CurveColumnNumber++);
            this.WriteCurve((index) => { return this.ConvertDecimalToHex(curves[index].Curve6) + this.ConvertDecimalToHex(curves[index + 1].Curve6); }, this.CurveColumnNumber++);
            this.WriteCurve((index) => { return this.ConvertDecimalToHex(curves[index].Curve7) + this.ConvertDecimalToHex(curves[index + 1].Curve7); }, this.CurveColumnNumber++);
            this.WriteCurve((index) => { return this.ConvertDecimalToHex(curves[index].Curve8) + this.ConvertDecimalToHex(curves[index + 1].Curve8); }, this.CurveColumnNumber++);
            this.WriteCurve((index) => { return this.ConvertDecimalToHex(curves[index].Curve9) + this.ConvertDecimalToHex(curves[index + 1].Curve9); }, this.CurveColumnNumber++);

            this.WriteCurve((index) => { return this.ConvertDecimalToHex(curves[index].Curve10) + this.ConvertDecimalToHex(curves[index + 1].Curve10); }, this.CurveColumnNumber++);
            this.WriteCurve((index) => { return this.ConvertDecimalToHex(curves[index].Curve11) + this.ConvertDecimalToHex(curves[index + 1].Curve11); }, this.CurveColumnNumber++);
            this.WriteCurve((index) => { return this.ConvertDecimalToHex(curves[index].Curve12) + this.ConvertDecimalToHex(curves[index + 1].Curve12); }, this.CurveColumnNumber++);
            this.WriteCurve((index) => { return this.ConvertDecimalToHex(curves[index].Curve13) + this.ConvertDecimalToHex(curves[index + 1].Curve13); }, this.CurveColumnNumber++);
            // True here means only that the start column passed the check.
            return true;
        }

        /// <summary>
        /// A null value is sent as zero; the value is scaled by 10 and rounded by Convert.ToInt32,
        /// which rounds halves to even, so 25.35 becomes 254 ("00FE") and 25.25 becomes 252
        /// ("00FC").
        /// </summary>
        private string ConvertDecimalToHex(decimal? input)
        {
            input = input.GetValueOrDefault();
            return Instrument.ToHex(input.Value * this.HexMultip);
        }
    }
}
