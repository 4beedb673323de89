/*
 * Serializable snapshot of one client's usage across three social networks, holding a stats list
 * per network, account counts, per-network switches and timestamps. The constructor stamps a new
 * GUID string as UniqueId and the UTC creation time, while LastUpdateTime keeps DateTime.MinValue
 * until a caller sets it. The list getters create their list on demand, so a reader never gets
 * null, even after null was assigned through a setter.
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
        public ClientStatistics()
        {
            UniqueId = Guid.NewGuid().ToString();
            Created = DateTime.UtcNow;
        }

        public List<FbStats> AccountsStats
        {
            get
            {
                // A missing Facebook list is rebuilt with one default FbStats entry, so index 0
                // exists right away, whereas the other two networks start with empty lists.
                if (_accountStats == null)
                {
                    _accountStats = new List<FbStats>();
                    _accountStats.Add(new FbStats());
                }
                return _accountStats;
            }
            set { _accountStats = value; }
        }

        public List<PiStats> PiAccountsStats
        {
            get
            {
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

        public string UniqueId { get; set; }
        public DateTime LastUpdateTime { get; set; }
        public DateTime Created { get; set; }

        public string ActiveLanguage { get; set; }


        public int NumberOfFacebookAccounts { get; set; }
        public int NumberOfTwitterAccounts { get; set; }
        public int NumberOfPinterestAccounts { get; set; }
        
        public bool TwitterOn { get; set; }
        public bool PinterestOn { get; set; }
    }
}
