/*
 * Wraps protobuf-net's default Serializer to turn class instances into byte arrays, and byte
 * arrays back into instances, through a MemoryStream. RegisterRuntimeTypeModel changes a setting
 * on the shared default model, which every later call uses.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Lordetro.Em2s.Gateway.DataRead;

public static class ProtoBufSerializationExtensions
{
    /// <summary>
    /// 注册运行时类型模型
    /// </summary>
    public static void RegisterRuntimeTypeModel()
    {
        // Members without explicit tags then get numbers from the alphabetical order of their
        // names, so renaming a member can change the wire format.
        RuntimeTypeModel.Default.InferTagFromNameDefault = true;
    }
    
    /// <summary>
    /// 序列化
    /// </summary>
    public static byte[] ProtoSerialize<T>(this T obj) where T : class
    {
        using var ms = new MemoryStream();
        Serializer.Serialize(ms, obj);
        return ms.ToArray();
    }

    /// <summary>
    /// 反序列化
    /// </summary>
    public static T ProtoDeserialize<T>(this byte[] data) where T : class
    {
        using var ms = new MemoryStream(data);
        return Serializer.Deserialize<T>(ms);
    }
}
