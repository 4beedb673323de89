/*
 * Serializable wrapper around a list of ClientStatistics. The constructor starts it empty, but the
 * setter accepts null and the getter then returns null.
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
