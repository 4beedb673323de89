/*
 * Gathers one client's usage snapshot: three lists of per-account statistics (FbStats, PiStats,
 * TwStats), account counts, two switches, language, identity and timestamps. Each list property
 * creates its backing list on first read, so callers can append without null checks. Only the
 * FbStats list starts with one default entry.
 */
using System;
using System.Collections.Generic;

namespace Common.DTO
{
    [Serializable]
    public class ClientStatistics
    {
        private List<FbStats> _accountStats;
        private List<PiStats> _piaccountStats;
        private List<TwStats> _twaccountStats;

        /// <summary>
        /// Every new instance gets a fresh GUID string as UniqueId and the current UTC time as
        /// Created.
        /// </summary>
        public ClientStatistics()
        {
            UniqueId = Guid.NewGuid().ToString();
            Created = DateTime.UtcNow;
        }

        public List<FbStats> AccountsStats
        {
            get
            {
                // This also covers a null assigned through the setter. The next read replaces it
                // with a list holding one default FbStats, so a read after null yields one entry,
                // not zero.
                if (_accountStats == null)
                {
                    _accountStats = new List<FbStats>
                                    {
                                        new FbStats()
                                    };
                }
                return _accountStats;
            }
            set { _accountStats = value; }
        }

        public List<PiStats> PiAccountsStats
        {
            get
            {
                // Unlike the FbStats list, this list and the TwStats list start empty.
                if (_piaccountStats == null)
                {
                    _piaccountStats = new List<PiStats>();
                }
                return _piaccountStats;
            }
            set { _piaccountStats = value; }
        }

        public List<TwStats> TwAccountsStats
        {
            get
            {
                if (_twaccountStats == null)
                {
                    _twaccountStats = new List<TwStats>();
                }
                return _twaccountStats;
            }
            set { _twaccountStats = value; }
        }

        public int NumberOfFacebookAccounts { get; set; }
        public int NumberOfTwitterAccounts { get; set; }
        public int NumberOfPinterestAccounts { get; set; }
        
        public string UniqueId { get; set; }
        public DateTime LastUpdateTime { get; set; }
        public DateTime Created { get; set; }
        public string ActiveLanguage { get; set; }

        public bool TwitterOn { get; set; }
        public bool PinterestOn { get; set; }
    }
}
