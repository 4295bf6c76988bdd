using System;
using System.Collections.Generic;

namespace Lordetro.Em2s.Gateway.DataRead
{
    /// <summary>
    /// data read response
    /// </summary>
    /// <param name="RequestId">original request id</param>
    /// <param name="Status">status information</param>
    /// <param name="Data">measure data collection</param>
    /// <param name="HistoryDataReadAttributes">History Data Read Attributes (optional)</param>
    public record DataReadResponseMessage(
        Guid? RequestId, 
        StatusInfo Status, 
        IReadOnlyList<MeasureDataCollectionDto> Data,
        HistoryDataReadAttributes HistoryDataReadAttributes
        );
}
