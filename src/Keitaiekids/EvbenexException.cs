/*
 * Exceptions of the program. EvbenexException is raised for card reader failures and caught by
 * fChild; FelimsException, raised inside FelicaLib, is the same kind under the library's name.
 */
using System;

namespace Keitaiekids
{
    public class EvbenexException : Exception
    {
        public EvbenexException(string message) : base(message) { }
        public EvbenexException(string message, Exception inner) : base(message, inner) { }
    }

    public class FelimsException : EvbenexException
    {
        public FelimsException(string message) : base(message) { }
        public FelimsException(string message, Exception inner) : base(message, inner) { }
    }
}
