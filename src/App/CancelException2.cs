/*
 * Exception that carries an integer cancel code, with its message read from
 * EmbeddedStringReader.ReadString(62912).
 */
using System;

namespace App
{
    internal sealed class CancelException2 : Exception
    {
        public CancelException2()
            : base(EmbeddedStringReader.ReadString(62912))
        {
        }

        /// <summary>
        /// Chains to the parameterless constructor so both constructors share that message. Without
        /// this constructor, CancelCode stays 0.
        /// </summary>
        public CancelException2(int cancelCode)
            : this()
        {
            CancelCode = cancelCode;
        }

        public int CancelCode
        {
            get
            {
                return _cancelCode;
            }
            private set
            {
                _cancelCode = value;
            }
        }

        private int _cancelCode;
    }
}
