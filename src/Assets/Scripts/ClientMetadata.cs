/*
 * Static state shared across scenes: the loaded user info, the selected deck, and the opponent id
 * and first-game flag stored once an opponent is found. getDeckByDeckId gives null for an unknown
 * id.
 */
using System;
using AURORS_kernel.Deck_;
using AURORS_kernel.UserInfo_;

public static class ClientMetadata
{
    public static UserInfo userInfo;
    public static Guid beforeGame_selectedDeckId;
    public static Guid enemyId;
    public static bool firstGameToClient;

    public static Deck getDeckByDeckId(Guid deckId)
    {
        return userInfo.decks.value.ContainsKey(deckId) ? userInfo.decks.value[deckId] : null;
    }
}
