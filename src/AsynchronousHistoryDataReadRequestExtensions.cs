/*
 * Declares typed attribute keys for a history data read request, and extension methods that read
 * those keys back from a HistoryDataReadAttributes collection. Each getter looks its key up with
 * TryGetValue and falls back when the key is absent. The identifier and the two address getters
 * return null, while the remaining-count getter returns 0.
 */
namespace Lordetro.Em2s.Gateway.DataRead;

public static class AsynchronousHistoryDataReadRequestExtensions
{
    /// <summary>
    /// 顺序标识键
    /// </summary>
    public static readonly HistoryDataReadRequestAttributesKey<Guid> CorrelationIdKey = new("CorrelationId");

    /// <summary>
    /// 目的地址键
    /// </summary>
    public static readonly HistoryDataReadRequestAttributesKey<string> DestinationAddressKey = new("DestinationAddress");

    /// <summary>
    /// 原地址键
    /// </summary>
    public static readonly HistoryDataReadRequestAttributesKey<string> SourceAddressKey = new("SourceAddress");

    /// <summary>
    /// 剩余待获取历史数据量键
    /// </summary>
    public static readonly HistoryDataReadRequestAttributesKey<int> RemainingVariableToAcquireKey = new("RemainingVariableToAcquire");
    
    /// <summary>
    /// 获取属性中的顺序标识
    /// </summary>
    /// <param name="request">历史数据读取请求属性</param>
    public static Guid? GetCorrelationId(this HistoryDataReadAttributes request)
    {
        // Guid is a value type, so the nullable return is what lets callers tell a missing
        // identifier apart from a stored Guid.Empty.
        return request.TryGetValue(CorrelationIdKey, out Guid correlationId) ? correlationId : null;
    }

    /// <summary>
    /// 获取属性中的目的地址
    /// </summary>
    public static string? GetDestinationAddress(this HistoryDataReadAttributes request)
    {
        return request.TryGetValue(DestinationAddressKey, out string? destinationAddress) ? destinationAddress : null;
    }

    /// <summary>
    /// 获取属性中的原地址
    /// </summary>
    public static string? GetSourceAddress(this HistoryDataReadAttributes request)
    {
        return request.TryGetValue(SourceAddressKey, out string? sourceAddress) ? sourceAddress : null;
    }

    /// <summary>
    /// 获取属性中的剩余待获取历史数据量
    /// </summary>
    public static int GetRemainingVariableToAcquire(this HistoryDataReadAttributes request)
    {
        // A missing count and a stored count of zero both come back as 0, so callers cannot tell
        // them apart.
        return request.TryGetValue(RemainingVariableToAcquireKey, out int remainingVariableToAcquire) ? remainingVariableToAcquire : 0;
    }
}
