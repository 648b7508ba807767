using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using Xunit;

namespace RENVETIX.ElsaTia.Tests;

public class PartialMD5Tests
{
	[Fact]
	public void LargeFileHashesItsFirstAndLastMegabyteAlikeForFileAndUnseekableStream()
	{
		var content = new byte[3 * 1024 * 1024 + 12345];
		new Random(7).NextBytes(content);
		var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bin");
		File.WriteAllBytes(path, content);
		try
		{
			const int part = 1024 * 1024;
			var expected = MD5.HashData(content.Take(part).Concat(content.Skip(content.Length - part)).ToArray());

			Assert.Equal(expected, PartialMD5.PartialMD5.ComputeHash(path));

			Assert.Equal(expected, PartialMD5.PartialMD5.ComputeHashAndSize(new UnseekableStream(File.OpenRead(path)), out var length));
			Assert.Equal(content.Length, length);
		}
		finally
		{
			File.Delete(path);
		}
	}

	[Fact]
	public void SmallUnseekableStreamGetsThePlainMD5()
	{
		var content = new byte[1024 * 1024 + 100];
		new Random(3).NextBytes(content);
		Assert.Equal(MD5.HashData(content), PartialMD5.PartialMD5.ComputeHash(new UnseekableStream(new MemoryStream(content))));
	}

	private sealed class UnseekableStream(Stream inner) : Stream
	{
		public override bool CanRead => true;
		public override bool CanSeek => false;
		public override bool CanWrite => false;
		public override long Length => throw new NotSupportedException();
		public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
		public override int Read(byte[] buffer, int offset, int count) => inner.Read(buffer, offset, count);
		public override void Flush() { }
		public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
		public override void SetLength(long value) => throw new NotSupportedException();
		public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
		protected override void Dispose(bool disposing) { if (disposing) inner.Dispose(); }
	}

	[Fact]
	public void DecompressingStreamWithShortReadsIsHashedWhole()
	{
		var content = new byte[3 * 1024 * 1024 + 12345];
		new Random(11).NextBytes(content);
		var compressed = new MemoryStream();
		using (var deflate = new DeflateStream(compressed, CompressionLevel.Fastest, leaveOpen: true))
			deflate.Write(content);
		const int part = 1024 * 1024;
		var expected = MD5.HashData(content.Take(part).Concat(content.Skip(content.Length - part)).ToArray());

		Stream Inflating() => new DeflateStream(new MemoryStream(compressed.ToArray()), CompressionMode.Decompress);

		long length;
		using (var stream = Inflating())
			Assert.Equal(expected, Common.PartialMD5.ComputeHashAndSize(stream, out length));
		Assert.Equal(content.Length, length);
		using (var stream = Inflating())
			Assert.Equal(expected, Common.Content.PartialMD5.ComputeHashAndSize(stream, out length));
		Assert.Equal(content.Length, length);
		using (var stream = Inflating())
			Assert.Equal(expected, PartialMD5.PartialMD5.ComputeHashAndSize(stream, out length));
		Assert.Equal(content.Length, length);
	}
}
