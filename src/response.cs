namespace evnerel
{
    /// <summary>
    /// Abstract base class for response handler objects.
    /// 
    /// </summary>
    public abstract class Response
    {
        /// <summary>
        /// Get response string for a given response code.
        /// 
        /// <param name="r">Response code to look up.</param>
        /// <param name="msg">Receives the response string.</param>
        /// </summary>
        public abstract rescode responseCB(rescode r, string msg);

        /// <summary>
        /// Protected because only subclasses supplying responseCB may be created.
        /// </summary>
        protected
        Response()
        { }

        /// <summary>
        /// The default hooks do nothing; subclasses override them to react when attached to or
        /// detached from a task.
        /// </summary>
        public virtual void connect(Task task)
        {
            ;
        }
        public virtual void disconnect()
        {
            ;
        }
    }
}
