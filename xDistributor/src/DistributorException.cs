/*
 * Exception whose ToString returns a message chosen by error code. TS_PACKAGE sets a Ts package
 * message; other codes and the parameterless constructor leave the shared static text as it is.
 */
using System;

namespace xDistributor.Src
{
    public enum ErrorCode_e
    {
        TS_PACKAGE = 100
    };

    public class DistributorException : Exception
    {
        private static String exception = "Undefined error";

        public DistributorException()
        { }

        public DistributorException(ErrorCode_e code)
        {
            switch(code)
            {
                case ErrorCode_e.TS_PACKAGE:
                    exception = "Ts package error";
                    break;
                default:
                    break;

            }
        }

        public override string ToString()
        {
            return exception;
        }
    }
}
