using System;

namespace evnerel
{
    /// <summary>
    /// Simple stream handler that prints to the Console. 
    /// It may be instructed to be quiet, in which case
    /// it does nothing.
    /// 
    /// </summary>
    public class StreamPrinter : Stream
    {
        private string prefix;
        private bool do_print;
        /// <summary>
        /// Create a StreamPrinter.
        /// 
        /// <param name="prefix">A prefix upon all output.</param>
        /// <param name="do_print">True to print, false to not print.</param>
        /// </summary>
        public StreamPrinter(string prefix, bool do_print)
        {
            // Written before every message with no separator, so any spacing must be part of the
            // prefix.
            this.prefix = prefix;
            this.do_print = do_print;
        }
        /// <summary>
        /// Print if wanted.
        /// 
        /// <param name="msg">Message to print.</param>
        ///  </summary>
        override public void streamCB(string msg)
        {
            // When do_print is false, messages are accepted and dropped, so the stream stays
            // linked but silent.
            if (do_print)
            {
                // No newline is added; line breaks come only from the message text itself.
                Console.Write("{0}{1}", prefix, msg);
            }
        }
    }

    /// <summary>
    /// Abstract base class for progress handler objects.
    /// </summary>
    public abstract class Progress : Callback
    {
        /// <summary>
        /// New progress callback function. This is directly accessible from the native API.
        /// </summary>
        public virtual int progressCB(callbackcode caller)
        {
            // Returning 0 by default lets the work go on; subclasses override to act on callbacks.
            return 0;
        }

        /// <summary>
        /// New progress callback function. This is the replacement of 
        /// DATA_CB and INFO_CB.
        /// </summary>
        public virtual int progressCB(callbackcode caller,
                                      double[] dinf,
                                      int[] iinf,
                                      long[] liinf)
        {
            // By default the information arrays are ignored and the call is forwarded to the
            // one-argument overload, so overriding either overload is enough.
            return (progressCB(caller));
        }

        public virtual void connect(Task task)
        {
            ;
        }
        //Backwards compatibility
        public virtual void connect()
        {
            ;
        }

        public virtual void disconnect()
        {
            ;
        }
    }
}
