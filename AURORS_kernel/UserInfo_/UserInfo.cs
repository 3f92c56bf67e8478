/*
 * A user's id and decks, keyed by deck id and read from the user info JSON. getDeckByDeckId looks
 * decks up here.
 */
using System;
using System.Collections.Generic;
using AURORS_kernel.Deck_;

namespace AURORS_kernel.UserInfo_
{
    public class UserInfo
    {
        public Guid guid;
        public UserInfo_Decks decks;
    }

    public class UserInfo_Decks
    {
        public Dictionary<Guid, Deck> value;
    }
}
