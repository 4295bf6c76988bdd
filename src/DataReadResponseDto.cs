using System.Collections.Generic;

namespace Lordetro.Em2s.Gateway.DataRead
{
    /// <summary>
    /// data read response
    /// </summary>
    public record DataReadResponseDto
    {
        /// <summary>
        /// explicit constructor so a null data list becomes empty.
        /// </summary>
        public DataReadResponseDto(
            StatusInfo status, 
            IReadOnlyList<MeasureDataCollectionDto> data)
        {
            Status = status;
            // a null list is replaced by an empty one, so readers never see null Data unless init
            // sets it later.
            Data = data ?? new List<MeasureDataCollectionDto>();
        }

        /// <summary>
        /// status information 
        /// </summary>
        public StatusInfo Status { get; init; }

        /// <summary>
        /// measure data collection
        /// </summary>
        public IReadOnlyList<MeasureDataCollectionDto> Data { get; init; }
    }
}
