/*
 * Wraps a serializable list of ClientStatistics. The constructor starts the list empty, but the
 * setter accepts null, unlike the lazily created lists inside ClientStatistics.
 */
using System;
using System.Collections.Generic;

namespace Common.DTO
{
    [Serializable]
    public class ClientStatisticsCollection
    {
        private List<ClientStatistics> _stats;

        public ClientStatisticsCollection()
        {
            Stats = new List<ClientStatistics>();
        }

        public List<ClientStatistics> Stats
        {
            get { return _stats; }
            set { _stats = value; }
        }
    }
}
