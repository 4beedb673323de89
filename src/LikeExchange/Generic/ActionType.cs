/*
 * Gives each engagement action a fixed integer code from 0 to 5.
 */
using System;

namespace Common.DTO.LikeExchange.Generic
{
    [Serializable]
    public enum ActionType
    {
        Like = 0,
        Retweet = 1,
        Share = 2,
        Upvote = 3,
        View = 4,
        Repin = 5
    }
}
