/*
 * A matchmaking message sent as JSON over the web socket. By Newtonsoft's default, enums are
 * written as numbers, so reordering enum members changes the values exchanged.
 */
using System;

namespace AURORS_kernel
{
    public class MATCHMAKING
    {
        public Guid userId;
        public WEB_SOCKET_WHEREFROM_TYPE wherefromType;
        public MATCHMAKING_OPERATION_TYPE operationType;
        public Guid deckId;
        public Guid enemyId;
        public bool firstGameToClient;
    }

    public enum WEB_SOCKET_WHEREFROM_TYPE
    {
        CLIENT
    }

    public enum MATCHMAKING_OPERATION_TYPE
    {
        INSERT,
        OPPONENTFOUND
    }
}
