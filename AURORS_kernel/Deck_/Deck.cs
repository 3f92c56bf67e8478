/*
 * A player's deck as loaded from the user info JSON: its info, its hero, helpers and cards keyed
 * by id, and card counts keyed by card id.
 */
using System;
using System.Collections.Generic;
using AURORS_kernel.Deck_.Deck_Card_;
using AURORS_kernel.Deck_.Deck_Hero_;
using AURORS_kernel.Deck_.Deck_Helper_;
using AURORS_kernel.Deck_.Deck_Info_;

namespace AURORS_kernel.Deck_
{
    public class Deck
    {
        public Deck_Info info;
        public Deck_Hero hero;
        public Dictionary<Guid, Deck_Helper> helpers;
        public Dictionary<Guid, Deck_Card> cards;
        public Dictionary<Guid, int> cardCountMapById;
    }
}
