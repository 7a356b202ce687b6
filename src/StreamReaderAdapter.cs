using System;
using System.IO;

/// <summary>
/// A read-only stream over an encrypted stream: it reads the input block by block (the transform's
/// input block size), turns each block back into its payload through the transform
/// (RandomPaddingStream over the RSA block cipher) and serves the payload bytes in order. A
/// short last block is an error.
/// </summary>
internal sealed class StreamReaderAdapter : Stream
{
    private readonly Stream input;
    private readonly ICipherSettings transform;
    private readonly byte[] block;
    private readonly byte[] payload;
    private int payloadLength;
    private int payloadPosition;
    private long position;

    public StreamReaderAdapter(Stream input, ICipherSettings transform)
    {
        if (input == null || transform == null)
        {
            throw new ArgumentNullException();
        }
        this.input = input;
        this.transform = transform;
        this.block = new byte[transform.PayloadOffset()];
        this.payload = new byte[Math.Max(transform.PayloadLength(), transform.PayloadOffset())];
    }

    public override int Read(byte[] buffer, int offset, int count)
    {
        int done = 0;
        while (done < count)
        {
            if (this.payloadPosition == this.payloadLength && !this.NextBlock())
            {
                break;
            }
            int take = Math.Min(count - done, this.payloadLength - this.payloadPosition);
            Buffer.BlockCopy(this.payload, this.payloadPosition, buffer, offset + done, take);
            this.payloadPosition += take;
            done += take;
        }
        this.position += done;
        return done;
    }

    /// <summary>Reads and decrypts the next block; false at the end of the input.</summary>
    private bool NextBlock()
    {
        int filled = 0;
        while (filled < this.block.Length)
        {
            int read = this.input.Read(this.block, filled, this.block.Length - filled);
            if (read == 0)
            {
                break;
            }
            filled += read;
        }
        if (filled == 0)
        {
            return false;
        }
        if (filled < this.block.Length)
        {
            throw new EndOfStreamException();
        }
        this.payloadLength = this.transform.ReadUnpadded(this.block, 0, this.block.Length, this.payload, 0, null);
        this.payloadPosition = 0;
        return true;
    }

    public override bool CanRead { get { return true; } }
    public override bool CanSeek { get { return false; } }
    public override bool CanWrite { get { return false; } }
    public override long Length { get { throw new NotSupportedException(); } }

    public override long Position
    {
        get { return this.position; }
        set { throw new NotSupportedException(); }
    }

    public override void Flush()
    {
    }

    public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
    public override void SetLength(long value) { throw new NotSupportedException(); }
    public override void Write(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            this.input.Dispose();
        }
        base.Dispose(disposing);
    }
}
