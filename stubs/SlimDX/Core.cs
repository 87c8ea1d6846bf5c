// Stand-in for the SlimDX DirectX wrapper, written from the chart's calls; it draws nothing.
// This file holds the shared SlimDX types: Result, ComObject, DataStream, DataRectangle.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace SlimDX
{
    /// <summary>Outcome of a call: an HRESULT code, negative on failure.</summary>
    public struct Result
    {
        private readonly int m_code;
        private readonly string m_description;

        internal Result(int code, string description)
        {
            m_code = code;
            m_description = description;
        }

        public int Code
        {
            get { return m_code; }
        }

        public string Description
        {
            get { return m_description ?? (m_code == 0 ? "S_OK" : "HRESULT 0x" + m_code.ToString("X8")); }
        }

        public bool IsFailure
        {
            get { return m_code < 0; }
        }

        public static bool operator ==(Result left, Result right)
        {
            return left.m_code == right.m_code;
        }

        public static bool operator !=(Result left, Result right)
        {
            return left.m_code != right.m_code;
        }

        public override bool Equals(object obj)
        {
            return obj is Result && ((Result)obj).m_code == m_code;
        }

        public override int GetHashCode()
        {
            return m_code;
        }
    }

    /// <summary>Base of the Direct3D objects: nothing native is held, Dispose only marks the object.</summary>
    public abstract class ComObject : IDisposable
    {
        public object Tag { get; set; }

        public bool Disposed { get; private set; }

        public void Dispose()
        {
            Disposed = true;
        }
    }

    /// <summary>Stream over a fixed block of memory (a vertex buffer, locked texture or encoded image).</summary>
    public class DataStream : Stream
    {
        private readonly MemoryStream m_stream;

        internal DataStream(byte[] buffer, int offset, int count)
        {
            m_stream = new MemoryStream(buffer, offset, count, true);
        }

        public override bool CanRead
        {
            get { return m_stream.CanRead; }
        }

        public override bool CanSeek
        {
            get { return m_stream.CanSeek; }
        }

        public override bool CanWrite
        {
            get { return m_stream.CanWrite; }
        }

        public override long Length
        {
            get { return m_stream.Length; }
        }

        public override long Position
        {
            get { return m_stream.Position; }
            set { m_stream.Position = value; }
        }

        public override void Flush()
        {
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return m_stream.Read(buffer, offset, count);
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return m_stream.Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException("A DataStream has a fixed size.");
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            m_stream.Write(buffer, offset, count);
        }

        /// <summary>Reads up to count elements into buffer[offset..]; returns the number of whole elements read.</summary>
        public int ReadRange<T>(T[] buffer, int offset, int count) where T : struct
        {
            if (buffer == null) throw new ArgumentNullException(nameof(buffer));
            if (offset < 0 || count < 0 || offset + count > buffer.Length) throw new ArgumentOutOfRangeException(nameof(count));
            int size = Marshal.SizeOf(typeof(T));
            long available = (m_stream.Length - m_stream.Position) / size;
            int elements = (int)Math.Min(count, available);
            if (elements <= 0) return 0;

            byte[] bytes = new byte[elements * size];
            m_stream.Read(bytes, 0, bytes.Length);
            GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                Marshal.Copy(bytes, 0, handle.AddrOfPinnedObject() + offset * size, bytes.Length);
            }
            finally
            {
                handle.Free();
            }
            return elements;
        }

        /// <summary>Writes the bytes of every element of data at the current position.</summary>
        public void WriteRange<T>(T[] data) where T : struct
        {
            if (data == null) throw new ArgumentNullException(nameof(data));
            if (data.Length == 0) return;
            byte[] bytes = new byte[data.Length * Marshal.SizeOf(typeof(T))];
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                Marshal.Copy(handle.AddrOfPinnedObject(), bytes, 0, bytes.Length);
            }
            finally
            {
                handle.Free();
            }
            m_stream.Write(bytes, 0, bytes.Length);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) m_stream.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A locked rectangle of a texture: its bytes are in Data.</summary>
    public class DataRectangle
    {
        internal DataRectangle(DataStream data)
        {
            Data = data;
        }

        public DataStream Data { get; private set; }
    }
}
