/*
 * Runs a list of device commands over a communication interface, one command at a time. For each
 * command it sends the command and arms a one-shot timeout timer, then polls volatile flags every
 * 10 ms until a receive handler or a timer callback marks the reply finished. Those callbacks run
 * on the interface's or the timer's thread. Incoming packets are appended to a temporary file
 * beside the per-user configuration file, and the file's whole content becomes the command's Rx.
 * Each command gets up to three attempts, and the list stops at the first command that fails.
 * StartExecuting subscribes to the data-received and USB-removed events before running and
 * unsubscribes afterwards, so the handlers only see traffic during a run.
 */
namespace Jalvanor.SRM3006.ObjectModel.Device_Communication
{
    using System;
    using System.ComponentModel;
    using System.Text;
    using System.Timers;
    using Jalvanor.SRM3006.ObjectModel.Device_Communication.Interfaces;
    using Jalvanor.SRM3006.ObjectModel.Device_Communication.Commands.DataLogger.GetCommands;
    using System.Threading;
    using Jalvanor.SRM3006.ObjectModel.Lib_Konfig;
    using Alritra.Logging;
    using Jalvanor.SRM3006.ObjectModel.Miscellaneous;
    using Jalvanor.SRM3006.ObjectModel.Communication_Protocol;
    using System.Configuration;
    using System.IO;
    using Jalvanor.SRM3006.ObjectModel.Common.Interfaces;

    public class CommandListExecuter : ICommandListExecuter
    {
        /// <summary>
        /// Number of send attempts per command. WaitForMessage raises OnMessageTimeout only on the
        /// last attempt, when _tryCount has reached TryCountMax - 1 = 2.
        /// </summary>
        private const int TryCountMax = 3;
        /// <summary>
        /// Interval in milliseconds for the one-shot overflow timer. OnDataReceived starts it when
        /// a command reports Overflow, and it ends the wait when it fires.
        /// </summary>
        private const int OverflowTimeout = 500; // timeout for the cases of premature and delayed data flow termination (data length too long or too short)

        public event MessageHandler OnMessageSent;
        public event MessageHandler OnMessageReceived;
        public event MessageHandler OnMessageTimeout;

        private readonly ICommunicationInterface _commInterface;
        private readonly ICommandList _commandToBeExecuted;
        /// <summary>
        /// Reset to 0 for each command. SendCommand logs it and WaitForMessage reads it.
        /// </summary>
        private int _tryCount;
        private string _lastErrorMessage = string.Empty;
        /// <summary>
        /// The volatile flags below are written by event and timer callbacks on other threads and
        /// polled by the thread running StartExecuting.
        /// </summary>
        private volatile MessageReadState _messageReadState = MessageReadState.Incomplete;
        private volatile bool _newMessageReceived;
        private volatile bool _messageTimedOut;
        /// <summary>
        /// Set on every non-empty packet. OnMessageTimedOut uses it to grant one more timeout
        /// period instead of failing.
        /// </summary>
        private volatile bool _dataReceiving;
        private volatile bool _resendCommandGuardEnabled;
        /// <summary>
        /// Held true while an attempt owns the receive file. DeleteTempReceiveFile clears it.
        /// </summary>
        private volatile bool _rcvFileInUse;
        /// <summary>
        /// The command currently in flight. Both timer handlers and OnDataReceived read its Timeout
        /// and Tx and write its Rx.
        /// </summary>
        private ICommand _actualCmd;
        private readonly System.Timers.Timer _timeoutTimer;
        string _rcvFileName;  // temporary file to read received data from
        /// <summary>
        /// Taken from the command's BinaryResponseExpected before sending. OnDataReceived clears it
        /// if the first packet of a reply does not start with '#'.
        /// </summary>
        private bool _isBinaryTransfer;
        private readonly System.Timers.Timer _overflowTimer; // timer to detect timeout at a data stream with premature termination (data too short)
        /// <summary>
        /// Set by the USB-removed handler and not cleared anywhere in this class. After a removal,
        /// WaitForMessage fails at its first 10 ms poll.
        /// </summary>
        bool _usbRemoved = false;

        /// <summary>
        /// Null arguments throw ArgumentException. The timeout timer's AutoReset is set later in
        /// RestartTimer, while the overflow timer is made one-shot here.
        /// </summary>
        public CommandListExecuter(ICommandList list, ICommunicationInterface commInterface)
        {
            if (list == null)
            {
                throw new System.ArgumentException();
            }
            if (commInterface == null)
            {
                throw new System.ArgumentException();
            }
            _timeoutTimer = new System.Timers.Timer();
            _timeoutTimer.Elapsed += new ElapsedEventHandler(OnMessageTimedOut);
            _overflowTimer = new System.Timers.Timer();
            _overflowTimer.AutoReset = false;
            _overflowTimer.Elapsed += new ElapsedEventHandler(OnMessageOverflowTimedOut);
            _commandToBeExecuted = list;
            _commInterface = commInterface;

            // The receive file lives in the directory of the per-user local configuration file.
            // That directory is created first so the later writes and deletes have a place to
            // work.
            System.Configuration.Configuration configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            string appPath = Path.GetDirectoryName(configFile.FilePath);
            Directory.CreateDirectory(appPath);
            _rcvFileName = appPath + "\\rcv.txt";
        }

        public ICommandList CommandToBeExecuted
        {
            get { return _commandToBeExecuted; }
        }

        public ICommunicationInterface CommInterface
        {
            get { return _commInterface; }
        }

        public string LastErrorMessage
        {
            get { return _lastErrorMessage; }
        }

        /// <summary>
        /// Subscribing before and unsubscribing after the run keeps the handlers attached only
        /// while commands are in flight. PerformExecutingList catches its own exceptions, so the
        /// unsubscribe step is reached.
        /// </summary>
        public bool StartExecuting()
        {
            RegisterForCommunicationEvents();
            bool ret = PerformExecutingList();
            DeRegisterForCommunicationEvents();
            return ret;
        }

        private bool PerformExecutingList()
        {
            try
            {
                // A closed interface fails the whole list before anything is sent and leaves a
                // readable error message.
                if (!_commInterface.IsOpen)
                {
                    _lastErrorMessage = "CommunicationInterface is not open/available.";
                    return false;
                }
                // Commands run in list order. The first command that fails returns false, and the
                // remaining commands are not sent.
                foreach (ICommand c in _commandToBeExecuted)
                {
                    if (!ExecuteCommand(c))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteException(ex);
                return false;
            }
        }

        /// <summary>
        /// Retries a command up to TryCountMax times. Before each try it checks the current
        /// BackgroundWorker for cancellation and waits for the receive file to be released. The
        /// value returned depends on the last attempt's timeout flag as well as on ret.
        /// </summary>
        private bool ExecuteCommand(ICommand command)
        {
            try
            {
                bool ret = false;
                _rcvFileInUse = false;
                _tryCount = 0;
                while (_tryCount < TryCountMax)
                {
                    BackgroundWorker bgWorker = BackgroundWorkerHelper.GetBackgroundWorker();
                    if (bgWorker != null && bgWorker.CancellationPending == true)
                    {
                        return false;
                    }
                    int waiting = 0;
                    // Polls every 10 ms until the previous attempt's file ownership is released.
                    // DeleteTempReceiveFile clears the flag.
                    while (_rcvFileInUse == true)
                    {
                        Thread.Sleep(10);
                        if (_rcvFileInUse == false)
                        {
                            break;
                        }
                        waiting++;
                    }
                    // DeleteTempReceiveFile, called inside ExecuteSendCommand, sets this back to
                    // false.
                    _rcvFileInUse = true;
                    if (!ExecuteSendCommand(command))
                    {
                        _rcvFileInUse = false;
                    }
                    else
                    {
                        ret = true;
                        break;
                    }
                    _tryCount++;
                }
                if (!_messageTimedOut)
                {
                    ret = true;
                }
                return ret;
            }
            catch (Exception ex)
            {
                Logger.WriteException(ex);
                return false;
            }
        }

        /// <summary>
        /// Performs one attempt. It clears the reply state and deletes the old receive file, then
        /// sends and arms the timeout. It waits for the reply and validates it, and on success
        /// raises OnMessageReceived with the reply text.
        /// </summary>
        private bool ExecuteSendCommand(ICommand command)
        {
            try
            {
                _resendCommandGuardEnabled = false;
                _actualCmd = command;
                _newMessageReceived = false;
                // Clearing Rx keeps a reply from an earlier attempt from being validated as this
                // one.
                _actualCmd.Rx = string.Empty;

                // _rcvFileInUse is true at the point of the call of this method
                DeleteTempReceiveFile();
                while (_resendCommandGuardEnabled == true)
                {
                    Thread.Sleep(10);
                }
                _resendCommandGuardEnabled = true;
                if (!SendCommand(_actualCmd))
                {
                    return false;
                }
                // SendCommand already started the timer before writing. Restarting it here makes
                // the wait period count from the finished write.
                RestartTimer(_actualCmd.Timeout);
                bool ret = WaitForMessage(_actualCmd);
                StopTimer();
                if (ret == false)
                {
                    _resendCommandGuardEnabled = false;
                    return false;
                }
                if (CheckResponse(_actualCmd))
                {
                    _resendCommandGuardEnabled = false;
                    if (OnMessageReceived != null)
                    {
                        OnMessageReceived(_actualCmd.Rx);
                    }
                    return true;
                }
                _resendCommandGuardEnabled = false;
                return false;
            }
            catch (Exception ex)
            {
                Logger.WriteException(ex);
                return false;
            }
        }

        /// <summary>
        /// On failure, builds the error message from Tx, the device error code if one is set, and
        /// the parameter position. A GetCompleteDataSetCmd reports the parameter name when it is
        /// available and omits the response text. Any other command includes the response text, as
        /// in: Validation error! Command: X Response: "Y"; Device error code: 5 (name); Detected at
        /// parameter no.: 3.
        /// </summary>
        private bool CheckResponse(ICommand cmd)
        {
            if (!cmd.validate())
            {
                string errorText = "";
                string responseText = "";
                string deviceErrorText = "";
                string paramErrorText = "";
                errorText = "Validation error! Command: " + cmd.Tx;
                ErrorCode e = cmd.ErrorCode;
                if (e != ErrorCode.ECNoError)
                {
                    deviceErrorText = " Device error code: " + cmd.ErrorCodeId + " (" + e + ");";
                }
                if (cmd is GetCompleteDataSetCmd)
                {
                    // A negative ParameterErrorIndex means no parameter was blamed.
                    if (cmd.ParameterErrorIndex >= 0)   // error condition
                    {
                        // If reading ParameterErrorName throws, the message falls back to the
                        // index alone.
                        try
                        {
                            if (cmd.ParameterErrorName != null)
                            {
                                paramErrorText = " Detected at parameter no.: " + cmd.ParameterErrorIndex + " (" + cmd.ParameterErrorName + ")";
                            }
                            else
                            {
                                paramErrorText = " Detected at parameter no.: " + cmd.ParameterErrorIndex;
                            }
                        }
                        catch
                        {
                            paramErrorText = " Detected at parameter no.: " + cmd.ParameterErrorIndex;
                        }
                    }
                }
                else
                {
                    responseText = " Response: \"" + cmd.Rx + "\";";
                    if (cmd.ParameterErrorIndex >= 0)
                    {
                        paramErrorText = " Detected at parameter no.: " + cmd.ParameterErrorIndex;
                    }
                }

                _lastErrorMessage = errorText + responseText + deviceErrorText + paramErrorText;
                Logger.WriteCommunication(_lastErrorMessage);
                return false;
            }
            else
            {
                Logger.WriteCommunication("Response validated");
            }
            return true;
        }



        /// <summary>
        /// Ends false on a timeout flag or a USB removal. It also ends false if the reply arrived
        /// without the Complete read state. An Overflow or Error reply does wake this loop, but it
        /// still returns false here.
        /// </summary>
        private bool WaitForMessage(ICommand cmd)
        {
            // Nun auf die Antwort warten, die im abhängigen Thread irgendwann beim Ansprechen
            // des entsprechenden Handlers verfügbar ist.

            _messageTimedOut = false;
            while (!_newMessageReceived)
            {
                Thread.Sleep(10);
                if (_messageTimedOut || _usbRemoved)
                {
                    string m = cmd.Tx;
                    if (OnMessageTimeout != null && _tryCount >= TryCountMax - 1)
                    {
                        OnMessageTimeout(m);
                    }
                    _lastErrorMessage = m;
                    Logger.WriteCommunication("Exec: Message timeout! Command was: " + _lastErrorMessage);
                    _dataReceiving = false;
                    return false;
                }
            }
            if (_messageReadState != MessageReadState.Complete)
            {
                Logger.WriteCommunication("Exec: Message read error; Message read state = " + _messageReadState);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Arms the timer as one-shot for the given number of milliseconds. A non-positive interval
        /// makes System.Timers.Timer throw. That exception is logged and swallowed, so the timer
        /// stays unarmed and only data or a USB removal ends the wait.
        /// </summary>
        private void RestartTimer(int aTimeout)
        {
            try
            {
                _timeoutTimer.Interval = aTimeout;
                _timeoutTimer.AutoReset = false;
                _timeoutTimer.Start();
            }
            catch (Exception ex)
            {
                Logger.WriteException(ex);
            }
        }

        private void StopTimer()
        {
            _timeoutTimer.Stop();
        }

        /// <summary>
        /// initialize() runs before Tx is read. The timer starts before Write, so a slow write also
        /// counts toward the timeout. A failed write stops the timer and stores Tx as the error
        /// message.
        /// </summary>
        private bool SendCommand(ICommand cmd)
        {
            _dataReceiving = false;
            cmd.initialize();
            _isBinaryTransfer = cmd.BinaryResponseExpected;
            string txCmd = cmd.Tx;
            RestartTimer(_actualCmd.Timeout);
            if (!CommInterface.Write(txCmd))
            {
                StopTimer();
                _lastErrorMessage = cmd.Tx;
                Logger.WriteCommunication("Exec: " + LanguagePicker.Instance.GetValueForID("ID_SendErrorNotificationPrefix") + _lastErrorMessage);
                return false;
            }
            Logger.WriteCommunication("Exec: Send:" + txCmd + " try count: " + _tryCount);
            if (OnMessageSent != null)
            {
                OnMessageSent(txCmd);
            }
            return true;
        }

        /// <summary>
        /// Both handlers are instance methods, so the delegates removed in
        /// DeRegisterForCommunicationEvents compare equal to these and detach them.
        /// </summary>
        private void RegisterForCommunicationEvents()
        {
            _commInterface.OnDataReceived += new DataReceived(OnDataReceived);
            _commInterface.OnUsbRemoved += new UsbRemovedDelegate(_commInterface_OnUsbRemoved);
        }

        /// <summary>
        /// Runs on the interface's thread. The flag it sets is picked up by the next poll in
        /// WaitForMessage.
        /// </summary>
        void _commInterface_OnUsbRemoved(string usbName)
        {
            Logger.Write("Removed: " + usbName);
            _usbRemoved = true;
        }

        private void DeRegisterForCommunicationEvents()
        {
            _commInterface.OnDataReceived -= new DataReceived(OnDataReceived);
            _commInterface.OnUsbRemoved -= new UsbRemovedDelegate(_commInterface_OnUsbRemoved);
        }

        /// <summary>
        /// The timeout counts as real only when no packet is being assembled and the driver buffer
        /// is empty. Otherwise the in-progress flag is cleared and the one-shot timer started
        /// again, so the next expiry without data does time out.
        /// </summary>
        private void OnMessageTimedOut(object sender, ElapsedEventArgs e)
        {
            if (!_dataReceiving && _commInterface.BytesInRcvBuffer() <= 0)
            {
                _messageTimedOut = true;
                return;
            }
            _dataReceiving = false;
            // Data is flowing, so the same command timeout is granted once more. For example, with
            // a Timeout of 1000 ms, a packet still being assembled at expiry extends the wait by
            // another 1000 ms.
            RestartTimer(_actualCmd.Timeout);
        }

        /// <summary>
        /// Accepts the cached data only if it is framed as '#', one digit N, an N-digit length L,
        /// then L data characters followed by '#'. For "#3005abcde#", N = 3 and L = 5, the length
        /// must exceed 2 + 3 + 5 = 10, and position 10 must be '#'. Rx then becomes "#3005abcde",
        /// without the final '#'. Other shapes set Rx to null. The read state stays Overflow, so
        /// waking the waiter still ends the attempt as failed.
        /// </summary>
        private void OnMessageOverflowTimedOut(object sender, ElapsedEventArgs e) // handles timeout for the cases of premature and delayed data flow termination (data length too long or too short)
        {
            int lengthOfLengthString = 0;
            long lengthOfData = 0;
            _timeoutTimer.Stop();
            if (File.Exists(_rcvFileName))
            {
                string data = ReadFromCacheFile();
                if ((data != null) && (data.Length > 2))
                {
                    if (data[0] == '#')
                    {
                        // The length of the length field comes from a single character, so it is 0
                        // to 9.
                        if (Int32.TryParse(data.Substring(1, 1), out lengthOfLengthString))
                        {
                            if (data.Length > 2 + lengthOfLengthString)
                            {
                                if (Int64.TryParse(data.Substring(2, lengthOfLengthString), out lengthOfData))
                                {
                                    if (data.Length > 2 + lengthOfLengthString + lengthOfData)
                                    {
                                        if (data[(int)(2 + lengthOfLengthString + lengthOfData)] == '#')
                                        {
                                            _actualCmd.Rx = data.Substring(0, (int)(2 + lengthOfLengthString + lengthOfData));
                                        }
                                        else // #, Ziffer, vorhandene Anzahl von Daten, kein terminierendes '#'
                                        {
                                            _actualCmd.Rx = null;
                                        }
                                    }
                                    else // #, Ziffer, mehr Daten erwartet als vorhanden, keine vollständige Länge der Daten im Header
                                    {
                                        _actualCmd.Rx = null;
                                    }
                                }
                            }
                            else // #, Ziffer, kein Datum, kein terminierendes '#'
                            {
                                _actualCmd.Rx = null;
                            }
                        }
                    }
                    else // kein '#'
                    {
                        _actualCmd.Rx = null;
                    }
                }
                else // keine gewünschte Länge für '#' oder data length
                {
                    _actualCmd.Rx = null;
                }
            }
            else // keine neuen Empfangsdaten im Cache
            {
                _actualCmd.Rx = null;
            }
            // The command text becomes the error message whether or not a framed reply was
            // recovered.
            _lastErrorMessage = _actualCmd.Tx;
            Logger.WriteCommunication("Exec: Message over or underflow timeout! Command was: " + _lastErrorMessage);
            _newMessageReceived = true;
        }

        // wird nach dem Empfang jedes Pakets aufgerufen
        private void OnDataReceived(char[] data) 
        {
            StopTimer();
            if (data == null)
            {
                return;
            }
            if (data.Length == 0)
            {
                return;
            }
            // Only the first packet of a reply, while _dataReceiving is still false, can switch a
            // binary transfer back to text.
            if (_isBinaryTransfer == true && _dataReceiving == false && data[0] != '#')
            {
                _isBinaryTransfer = false;
            }
            _dataReceiving = true;
            try
            {
                WriteToCacheFile(data);

                _messageReadState = _actualCmd.getMessageReadState(data);
                switch (_messageReadState)
                {
                    case MessageReadState.Error:
                        {
                            StopTimer();
                            string s = "Exec: MessageReadState: " + _messageReadState;
                            Logger.WriteError(s, Category.Communication);
                            break;
                        }
                    case MessageReadState.Overflow:
                        {
                            StopTimer(); // the regular timer stops the endless reception during command sequences (dataStream)
                            _overflowTimer.Stop(); // overflow timer was not stopped sufficiently before
                            string s = "Exec: MessageReadState: " + _messageReadState;
                            Logger.WriteError(s, Category.Communication);
                            _overflowTimer.Interval = OverflowTimeout; 
                            _overflowTimer.Start();
                            return;
                        }
                    case MessageReadState.Incomplete:
                        {
                            RestartTimer(_actualCmd.Timeout);
                            return; // Message not complete so far, wait for more data
                        }
                    case MessageReadState.Complete:
                    default:
                        {
                            StopTimer(); // deactivate "incomplete" guard
                            break;
                        }
                }
                // Cleared so that a timer firing after completion does not see a transfer in
                // progress.
                _dataReceiving = false;
                _actualCmd.Rx = ReadFromCacheFile();
                _newMessageReceived = true;
            }
            catch (Exception ex)
            {
                DeleteTempReceiveFile();
                string s = "Exec: Exception in Receiving:" + ex.Message;
                Logger.WriteError(s, Category.Communication);
            }
        }

        /// <summary>
        /// Appends the packet using code page 1252. Failures are logged on tries 0, 50, 100 and
        /// 150, so at most four log lines. If all 200 tries fail, the packet is not written.
        /// </summary>
        private void WriteToCacheFile(char[] aData)
        {
            int tryMax = 200; // alle 10 ms ein Versuch
            Encoding cs = Encoding.GetEncoding(1252);
            // Loops for at most 200 tries (2 s at 10 ms). It leaves through break after one
            // successful write, and retries IO errors from file locks held by other processes.
            for (int i = 0; i < tryMax ; i++)
            {
                try
                { // create a writer and open the file
                    using (StreamWriter writer = new StreamWriter(_rcvFileName, true, cs)) // catch IOException
                    {
                        // Add some text to the file.
                        writer.Write(aData);
                        writer.Flush();
                    }
                }
                catch (Exception ex) // prevents IOException depending on file access violations from other applications
                {
                    if (i % 50 == 0)
                    {
                        string s = "Exec: Waiting (up to 2s) for write access to: " + _rcvFileName + "; " + ex.Message;
                        Alritra.Logging.Logger.WriteError(s, Category.Communication);
                    }
                    Thread.Sleep(10);
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// A missing file is retried like a locked one, with a 10 ms sleep each time. Log lines are
        /// written on tries 0, 50, 100 and 150.
        /// </summary>
        string ReadFromCacheFile()
        {
            int tryMax = 200; // alle 10 ms ein Versuch
            string s = null;
            Encoding cs = Encoding.GetEncoding(1252);
            // Returns null if the file cannot be read within about 2 s (200 tries at 10 ms).
            for (int i = 0; i < tryMax ; i++)
            {
                try
                {
                    if (File.Exists(_rcvFileName))
                    {
                        s = File.ReadAllText(_rcvFileName, cs);
                        break;
                    }
                    Thread.Sleep(10);
                }
                catch (Exception ex) 
                {
                    if (i % 50 == 0)
                    {
                        string s2 = "Exec: Waiting (up to 2s) for read access to: " + _rcvFileName + "; " + ex.Message;
                        Alritra.Logging.Logger.WriteError(s2, Category.Communication);
                    }
                    Thread.Sleep(10);
                }
            }
            return s;
        }

        /// <summary>
        /// The loop stops once the file is gone or after 200 iterations. A failed delete retries at
        /// once without sleeping. The in-use flag is cleared whether or not the file was removed.
        /// </summary>
        private void DeleteTempReceiveFile()
        {
            int i;
            int tryMax = 200; // alle 10 ms ein Versuch
            for (i = 0; File.Exists(_rcvFileName) && i < tryMax; i++)
            {
                try
                {
                    if (File.Exists(_rcvFileName))
                    {
                        File.Delete(_rcvFileName);
                        break;
                    }
                    Thread.Sleep(10);
                }
                catch (Exception ex)
                {
                    if (i % 50 == 0)
                    {
                        string s = "Exec: Waiting (up to 2s) for deletion of: " + _rcvFileName + "; " + ex.Message;
                        Alritra.Logging.Logger.WriteError(s, Category.Communication);
                    }
                }
            }
            _rcvFileInUse = false;
        }
    }
}
