using System;
using System.Collections.Generic;
using System.Linq;

namespace Agilent.Analytical.GC7890 {
    /// <summary>
    /// Fixed-size ring of m_T.Length slots. One slot always stays unused so that head equal to tail
    /// means empty, which means a buffer of size n holds at most n - 1 items. Adding when full
    /// drops the oldest item and sets the overflow flag.
    /// </summary>
    public class CircularBuffer<T> {
        private const int DefaultSize = 256 * 1024;
        private T[] m_T;
        private BufferIterator m_itHead;
        private BufferIterator m_itTail;
        private bool m_bOverflowed;

        public CircularBuffer()
            : this(DefaultSize) {
        }
        public CircularBuffer(int bufferSize) {
            // The smallest accepted size is 4, which holds 3 items.
            if (bufferSize < 4) {
                throw new ArgumentOutOfRangeException("bufferSize", "must be at least 4");
            }
            m_T = new T[bufferSize];
            m_itHead = new BufferIterator(m_T);
            m_itTail = new BufferIterator(m_T);
        }

        // return the maximum amount of data this buffer can hold (not the amount currently holding)
        public int MaxElements {
            get {
                return m_T.Length;
            }
        }

        // Determines if the buffer is empty. If it's empty, you as the client should
        // not call GetNextItem() without checking again.
        // O(1)
        public bool Empty {
            get {
                return m_itHead.Position == m_itTail.Position;
            }
        }

        // Determines if the buffer is full. If it's full, AddItem can still be called,
        // but you'll also lose data, so make sure you check this.
        public bool Full {
            get {
                // Full when advancing head by one would land on tail. For size 4 with tail 0 that
                // is head 3, so 3 items are stored.
                BufferIterator itTest = new BufferIterator(m_itHead);
                ++itTest;
                if (itTest.Position == m_itTail.Position) {
                    return true;
                }
                return false;
            }
        }

        // This allows you as a client to determine if any data has been lost because
        // AddItem may overflow if Full returns true.
        public bool OverflowStatus {
            get {
                return m_bOverflowed;
            }
        }

        // resets the overflow status to false and returns the former overflow status
        public bool ResetOverflowStatus() {
            bool bCurrent = m_bOverflowed;
            m_bOverflowed = false;
            return bCurrent;
        }

        // Removes the next item from the tail of the buffer.
        // O(1)
        public T GetNextItem() {
            if (Empty) {
                throw new InvalidOperationException("Buffer is empty; cannot get item");
            }

            T t = m_T[m_itTail.Position];
            // The slot is cleared so the buffer no longer holds a reference to the removed item.
            m_T[m_itTail.Position] = default(T);
            ++m_itTail;
            return t;
        }

        // Returns without removing next item from the tail of the buffer.
        public T PeekNextItem() {
            if (Empty) {
                throw new InvalidOperationException("Buffer is empty; cannot peek at item");
            }
            return m_T[m_itTail.Position];
        }

        // Adds an item to the head of the buffer.
        // O(1)
        public void AddItem(T t) {
            // Overflow removes the oldest item first, which keeps head from reaching tail.
            // Otherwise the write would make a full buffer read as empty.
            if (Full) {
                m_bOverflowed = true;
                GetNextItem();
            }
            m_T[m_itHead.Position] = t;
            ++m_itHead;
        }

        // Returns the size of the buffer. To tell how many elements are in the buffer
        // use Size() rather than HeadIterator.Position - TailIterator.Position.
        // O(1)
        public int Size() {
            // When head has wrapped behind tail, the count spans the end of the array. With length
            // 8, tail 6 and head 2, the size is 8 - 6 + 2 = 4.
            if (m_itHead.Position >= m_itTail.Position) {
                return m_itHead.Position - m_itTail.Position;
            }
            // buffer rolled over
            return m_T.Length - m_itTail.Position + m_itHead.Position;
        }

        public void ClearAll() {
            while (!Empty) {
                GetNextItem();
            }
        }

        public void SkipNextItem() {
            if (Empty) {
                throw new InvalidOperationException("Buffer is empty; cannot skip next item");
            }

            m_T[m_itTail.Position] = default(T);
            ++m_itTail;

        }

        // Circular buffer iterator. You should not increment past the HeadIterator or
        // index into Tail (HeadIterator would then wrap around and overtake it).
        // Do not expect this to implement the IEnumerator and IEnumerable interfaces.
        public class BufferIterator {
            private int m_nPosition;
            private int m_nWrapCount;

            // Gets the current position this iterator points to.
            public int Position {
                get {
                    return m_nPosition;
                }
            }
            /// <summary>
            /// Gets the number at which this iterator should loop back to zero
            /// </summary>
            public int WrapCount {
                get {
                    return m_nWrapCount;
                }
            }

            // Creates an iterator pointing to the start of ar
            public BufferIterator(Array ar) {
                if (ar == null) {
                    throw new ArgumentNullException("ar");
                }
                m_nPosition = 0;
                m_nWrapCount = ar.Length;
            }

            // Copy constructor
            public BufferIterator(BufferIterator it) {
                if (it == null) {
                    throw new ArgumentNullException("it");
                }
                m_nPosition = it.m_nPosition;
                m_nWrapCount = it.m_nWrapCount;
            }

            /// <summary>
            /// Returns a new iterator instead of changing the given one, so ++m_itTail rebinds the
            /// field and copies taken earlier keep their old position.
            /// </summary>
            public static BufferIterator operator ++(BufferIterator it) {
                if (it == null) {
                    throw new ArgumentNullException("it");
                }
                BufferIterator itNew = new BufferIterator(it);
                ++itNew.m_nPosition;
                // Position runs from 0 to WrapCount - 1 and wraps to 0 after the last slot.
                if (itNew.m_nPosition == itNew.m_nWrapCount) {
                    itNew.m_nPosition = 0;
                }
                return itNew;
            }

            // Resets the position to the start
            public void Reset() {
                m_nPosition = 0;
            }
        }

    }
}
