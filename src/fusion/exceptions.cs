/*
 * Defines the runtime error types: a base exception whose ToString returns only the message it was
 * built with, and MatrixError and DomainError, which just pass their message to that base.
 */
using System;
using monty=evnerel.fusion.Utils.Tools;

namespace evnerel.fusion
{
    public class FusionRuntimeException : System.Exception
    {
        string Msg;
        public FusionRuntimeException(string msg_)
            : base(msg_)
        {
            Msg = msg_;
        }

        public override string ToString()
        {
            return Msg;
        }
    }
    public class MatrixError : FusionRuntimeException
    {
        public MatrixError(string msg) : base(msg) { }
    }

    public class DomainError : FusionRuntimeException
    {
        public DomainError(string msg) : base(msg) { }
    }
}
