/*
 * Holds the header name for accepting gateway compression and the header value announcing Gzip
 * plus MessagePack encoding.
 */
namespace Lordetro.Em2s.Gateway.Host.RabbitMq;

public static class SerializerConstants
{
    /// <summary>
    /// 接受压缩的请求标头
    /// </summary>
    public const string AcceptCompressHeaderName = "Accept-Gateway-Compression";

    /// <summary>
    /// 通知压缩值
    /// </summary>
    public const string GzipMessagePackCompressionHeaderValue = "Gzip+MessagePack";
}
