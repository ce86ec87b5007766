using System;
using System.IO;

namespace CommandProcessorEx
{
    /// <summary>
    /// A file opened by OPEN ... AS #n: a writer when it was opened for writing, else a reader.
    /// Dispose closes the stream.
    /// </summary>
    internal class CP_OPENFILE : IDisposable
    {
            /// <summary>
            /// Current position in the file, kept between read and write calls so each call
            /// continues where the previous one stopped.
            /// </summary>
            internal long lfOffset;
            internal string strFileName;
            /// <summary>
            /// Open flag kept as an int, not a bool; zero means closed, and every new entry starts
            /// closed until it is opened.
            /// </summary>
            internal int m_bIsOpen;
            internal CP_OPENFILE()
            {
                m_bIsOpen = 0;
            }

        internal CP_OPENFILE(FileAccess access, long offset, Stream stream) : this()
        {
            lfOffset = offset;
            if (stream is FileStream)
            {
                strFileName = ((FileStream)stream).Name;
            }

            if ((access & FileAccess.Write) != 0)
            {
                Writer = new StreamWriter(stream);
                Writer.AutoFlush = true;
            }
            else
            {
                Reader = new StreamReader(stream);
            }

            m_bIsOpen = 1;
        }

        internal StreamReader Reader { get; private set; }

        internal StreamWriter Writer { get; private set; }

        public void Dispose()
        {
            if (Writer != null)
            {
                Writer.Dispose();
            }

            if (Reader != null)
            {
                Reader.Dispose();
            }

            m_bIsOpen = 0;
        }
    }
}
