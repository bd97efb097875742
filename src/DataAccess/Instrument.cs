/*
 * Base for the serial hammer protocol: it owns one port wrapper, reads the device info record, and
 * moves the curve table one column at a time. Frames are ASCII: a three-letter command, 4-digit
 * uppercase hex fields and a newline. A column transfer first selects the column with Q01 and
 * requires that text in the reply, then walks the rows two at a time, reading with Q04 or writing
 * with Q03; a write ends with Q02. Subclasses set the row count, scale and column, supply per-row
 * lambdas, and may listen to the per-pair events.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Gartatia.Rebounder.Model;
using Gartatia.Util.Logger;

namespace Gartatia.Rebounder.DataAccess
{
    public class Instrument
    {
        public delegate void OnReceiveCompleteHandler();
        /// <summary>
        /// Returns the hex payload for rows index and index+1.
        /// </summary>
        public delegate string WriteCurveDelegate(int index);
        /// <summary>
        /// Receives the even row index and the raw 16-character reply for that row pair.
        /// </summary>
        public delegate void ReadCurveDelegate(int addressNumber, string receiveMessage);

        /// <summary>
        /// Raised once per row pair, whether or not the reply was used, so a 256-row column raises
        /// it 128 times.
        /// </summary>
        public event OnReceiveCompleteHandler ReadCurveComplete;
        public event OnReceiveCompleteHandler WriteCurveComplete;

        /// <summary>
        /// Created once per instance in the constructor and used by every query method below.
        /// </summary>
        protected SerialPortHelper _port = null;

        public Instrument()
        {
            this._port = SerialPortHelper.CreateInstance();
        }

        public int HexMultip { get; set; }

        public int CurveColumnNumber { get; set; }

        /// <summary>
        /// Rows in one column; the transfer loops step through them two rows per frame.
        /// </summary>
        public int CurveRowCount { get; set; }

        public int CurveColumnCount { get; set; }

        public void Connect() { this._port.Connect(); }
        public void Disconnect() { this._port.Disconnect(); }

        public bool CheckPort() { return this._port.CheckPort(); }

        public virtual InstrumentInfo ReadInstrumentInfo()
        {
            InstrumentInfo instrumentInfo = new InstrumentInfo();
            string message = "R\n";
            string receiveMessage = this._port.Query(message);
            // The reply is parsed only when its length equals the record's fixed Length; otherwise
            // the empty record is returned.
            if (!string.IsNullOrEmpty(receiveMessage) && receiveMessage.Length == instrumentInfo.Length)
            {
                instrumentInfo = BaseHelper.ParseFixedLengthString<InstrumentInfo>(receiveMessage);

                if (instrumentInfo != null && instrumentInfo.InstrumentModel != null)
                {
                    // Spaces are removed from the model so it can match enum names; a device
                    // reporting HT225D is relabelled HT224E when the configuration names HT224E.
                    instrumentInfo.InstrumentModel = instrumentInfo.InstrumentModel.Trim().Replace(" ", "");
                    if (instrumentInfo.InstrumentModel == InstrumentModel.HT225D.ToString() && ConfigHelper.InstrumentModel == InstrumentModel.HT224E.ToString())
                        instrumentInfo.InstrumentModel = InstrumentModel.HT224E.ToString();
                }
            }
            return instrumentInfo;
        }

        /// <summary>
        /// Defaults for models without an override: no part, no curves, and writes that report
        /// success without sending anything.
        /// </summary>
        public virtual InstrumentPartInfo ReadPart(string partName) { return null; }

        public virtual bool WriteMeasurements() { return true; }

        public virtual BindingList<StrengthCurve> ReadCurve(BindingList<StrengthCurve> curves, int? curveType) { return null; }

        public virtual bool WriteCurve(BindingList<StrengthCurve> curves, int? curveType) { return true; }

        public void ReadCurveLine(ReadCurveDelegate ReadCurveDelegate, int columnNumber)
        {
            //set address
            string message = Instrument.ToHex(columnNumber)
                            + Instrument.ToHex(0)
                            + Instrument.ToHex(0);
            // For column 26 the frame is "Q01001A00000000" plus a newline.
            message = "Q01" + message + "\n";
            string receiveMessage = this._port.Query(message);
            // If the selection reply is empty or lacks Q01, nothing more is sent and no event is
            // raised.
            if (!string.IsNullOrEmpty(receiveMessage) && receiveMessage.Contains("Q01"))
            {
                // For 256 rows i runs 0, 2, ... 254; the address field is i*2, so i=4 sends
                // "0008".
                for (int i = 0; i < this.CurveRowCount - 1; i += 2)
                {

                    message = Instrument.ToHex(i * 2) + Instrument.ToHex(0) + Instrument.ToHex(0);
                    message = "Q04" + message + "\n";
                    receiveMessage = this._port.Query(message);

                    // A reply of any length other than 16 skips the pair, leaving its rows
                    // unchanged.
                    if (!string.IsNullOrEmpty(receiveMessage) && receiveMessage.Length == 16)
                    {
                        ReadCurveDelegate.Invoke(i, receiveMessage);
                    }

                    if (this.ReadCurveComplete != null)
                    {
                        this.ReadCurveComplete.Invoke();
                    }
                }

            }
        }

        /// <summary>
        /// Uses the same column selection as ReadCurveLine; the per-pair Q03 replies are not
        /// checked, and Q02 with the column address is sent only after a successful selection.
        /// </summary>
        public bool WriteCurve(WriteCurveDelegate WriteCurveDelegate, int columnNumber)
        {
            //set address
            string message = Instrument.ToHex(columnNumber)
                            + Instrument.ToHex(0)
                            + Instrument.ToHex(0);
            message = "Q01" + message + "\n";
            string receiveMessage = this._port.Query(message);
            if (!string.IsNullOrEmpty(receiveMessage) && receiveMessage.Contains("Q01"))
            {
                for (int i = 0; i < this.CurveRowCount - 1; i += 2)
                {
                    string data = WriteCurveDelegate(i);

                    // The frame is Q03, the 4-digit address and the lambda's payload, e.g. i=2
                    // with payload "00FD00FE" gives "Q03000400FD00FE".
                    message = "Q03"
                                    + Instrument.ToHex(i * 2)
                                    + data
                                    + "\n";

                    receiveMessage = this._port.Query(message);

                    if (this.WriteCurveComplete != null)
                    {
                        this.WriteCurveComplete.Invoke();
                    }
                }
                //send "Q02"
                message = Instrument.ToHex(columnNumber)
                        + Instrument.ToHex(0)
                        + Instrument.ToHex(0);
                message = "Q02" + message + "\n";
                receiveMessage = this._port.Query(message);
            }
            // True is returned in every case, including when the selection was not acknowledged.
            return true;
        }

        #region conversion

        /// <summary>
        /// Null gives null; otherwise the value is rounded half-to-even to an int and formatted as
        /// at least four uppercase hex digits, e.g. 26 gives "001A".
        /// </summary>
        public static string ToHex(decimal? input)
        {
            return input != null ? Convert.ToInt32(input.Value).ToString("X4") : null;
        }

        /// <summary>
        /// Parses base-16 text such as "00FD" into 253; text that is not hex throws
        /// FormatException.
        /// </summary>
        public static decimal? ToDecimal(string input)
        {
            return Convert.ToDecimal(Convert.ToInt32(input, 16));
        }

        /// <summary>
        /// Parses a 12-digit year-month-day-hour-minute stamp; any failure, including null input,
        /// returns null.
        /// </summary>
        public static DateTime? ToDateTime(string input)
        {
            try
            {
                return DateTime.ParseExact(input, "yyyyMMddHHmm", CultureInfo.InvariantCulture);
            }
            catch { }
            return null;
        }
        #endregion conversion
    }
}
