// Stands in for the Symbol (Motorola) EMDK (Symbol, Symbol.Barcode) that 011's ScannerMotorola
// calls. No Symbol terminal here: opening a reader fails as without its driver.
using System;
using Devices.Stubs;

namespace Symbol
{
    public enum Results { SUCCESS, FAILURE }
}

namespace Symbol.Barcode
{
    public enum ReaderDataTypes { Text }
    public enum ReaderDataLengths { MaximumLabel }
    public enum DecoderTypes { UNKNOWN }

    public class ReaderData : IDisposable
    {
        public ReaderData(ReaderDataTypes type, ReaderDataLengths length)
        {
            Result = Results.FAILURE;
            Text = string.Empty;
            Type = DecoderTypes.UNKNOWN;
        }

        public Results Result { get; private set; }
        public string Text { get; private set; }
        public DecoderTypes Type { get; private set; }
        public bool IsPending { get; private set; }

        public void Dispose()
        {
        }
    }

    public class ReaderActions
    {
        public void Enable()
        {
        }

        public void Disable()
        {
        }

        public void Flush()
        {
        }

        public void Read(ReaderData data)
        {
        }
    }

    public class SuccessFeedback
    {
        public int BeepTime { get; set; }
    }

    public class FeedbackParameters
    {
        public readonly SuccessFeedback Success = new SuccessFeedback();
    }

    public class ReaderParameters
    {
        public readonly FeedbackParameters Feedback = new FeedbackParameters();
    }

    public class Reader : IDisposable
    {
        public Reader()
        {
            throw AbsentDevice.Error("Symbol Barcode");
        }

        public readonly ReaderActions Actions = new ReaderActions();
        public readonly ReaderParameters Parameters = new ReaderParameters();
        public event EventHandler ReadNotify;

        public ReaderData GetNextReaderData()
        {
            return null;
        }

        public void Dispose()
        {
        }
    }
}
