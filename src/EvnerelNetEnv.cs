/*
 * Declares an empty Callback base and a Stream callback whose connect and disconnect hooks do
 * nothing by default, so subclasses only need to implement streamCB to receive messages.
 */
using System;

namespace evnerel
{
    public abstract class Callback
    {

    }

    public abstract class Stream : Callback
    {
        public virtual void connect(Task task, streamtype whichstream)
        {
        }

        public virtual void connect(Env env, streamtype whichstream)
        {
        }

        public virtual void connect(streamtype whichstream)
        {
        }

        public virtual void disconnect()
        {
        }

        public abstract void streamCB(String msg);
    }
}
