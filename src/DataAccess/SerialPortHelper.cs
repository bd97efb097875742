using System;
using System.IO.Ports;
using Gartatia.Rebounder.Model;

namespace Gartatia.Rebounder.DataAccess
{
    /// <summary>
    /// The one serial port every instrument driver shares; a query is a line out and a line back.
    /// </summary>
    public class SerialPortHelper
    {
        private static readonly SerialPortHelper _instance = new SerialPortHelper();

        private readonly SerialPort _port = new SerialPort();

        public static SerialPortHelper CreateInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Opens the port named in App.config, unless it is open already.
        /// </summary>
        public void Connect()
        {
            if (!this._port.IsOpen)
            {
                this._port.PortName = ConfigHelper.PortName;
                this._port.BaudRate = ConfigHelper.BaudRate;
                this._port.ReadTimeout = ConfigHelper.ReadTimeout;
                this._port.NewLine = "\n";
                this._port.Open();
            }
        }

        public void Disconnect()
        {
            this._port.Close();
        }

        /// <summary>
        /// True when the port is open, opening it if needed; false when it cannot be opened.
        /// </summary>
        public bool CheckPort()
        {
            try
            {
                this.Connect();
            }
            catch (Exception)
            {
                return false;
            }
            return this._port.IsOpen;
        }

        /// <summary>
        /// Sends the message and returns the reply line with its "\n", or an empty string when no
        /// reply comes within the read timeout.
        /// </summary>
        public string Query(string message)
        {
            this._port.Write(message);
            try
            {
                return this._port.ReadLine() + "\n";
            }
            catch (TimeoutException)
            {
                return string.Empty;
            }
        }
    }
}
