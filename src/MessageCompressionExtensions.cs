/*
 * Compresses an object by serializing it with ProtoSerialize and gzipping the bytes, and reverses
 * this by gunzipping the bytes and passing them to ProtoDeserialize. Empty input short-circuits on
 * both sides. An empty serialized body compresses to an empty array, and an empty array
 * decompresses to default, which is null for these class types.
 */
using System.IO.Compression;

namespace Lordetro.Em2s.Gateway.DataRead;

/// <summary>
/// 消息压缩解压缩扩展
/// </summary>
public static class MessageCompressionExtensions
{
    /// <summary>
    /// 压缩消息
    /// </summary>
    public static async Task<byte[]> CompressMessageAsync<T>(this T message)
    where T : class
    {
        ArgumentNullException.ThrowIfNull(message);
        return await CompressMessageInternalAsync(message);
    }

    /// <summary>
    /// 解压缩消息
    /// </summary>
    public static async Task<T> DecompressMessageAsync<T>(this byte[] messageData) 
    where T : class
    {
        // An object whose protobuf form is zero bytes compresses to an empty array, so it comes
        // back here as null rather than as an empty instance.
        if (messageData.Length == 0)
        {
            return default!;
        }

        await using var inStream = new MemoryStream(messageData);
        await using var outStream = new MemoryStream();
        await using var decompressor = new GZipStream(inStream, CompressionMode.Decompress);
        await decompressor.CopyToAsync(outStream);
        outStream.Seek(0, SeekOrigin.Begin);
        return outStream.ToArray().ProtoDeserialize<T>();
    }

    private static async Task<byte[]> CompressMessageInternalAsync<T>(T message) where T : class
    {
        var body = message.ProtoSerialize();
        if (body.Length == 0)
        {
            return [];
        }

        await using var outStream = new MemoryStream();
        // leaveOpen keeps outStream usable after the compressor is disposed. Disposing the
        // GZipStream writes the gzip footer, so ToArray must run after this block.
        await using (var compressor = new GZipStream(outStream, CompressionLevel.Optimal, leaveOpen: true))
        {
            await compressor.WriteAsync(body);
            await compressor.FlushAsync();
        }
        outStream.Seek(0, SeekOrigin.Begin);
        return outStream.ToArray();
    }
}
