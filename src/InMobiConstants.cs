/*
 * Serializable enums for error codes, ping types and item types, each numbered upward from zero in
 * hexadecimal.
 */
using System;

[Serializable]
public enum IMErrorCode
{
    INVALID_REQUEST     = 0x00,
    INTERNAL_ERROR      = 0x01,
    NO_FILL             = 0x02,
    DO_MONETIZE         = 0x03,
    DO_NOTHING          = 0x04,
    NETWORK_ERROR       = 0x05
}

[Serializable]
public enum IMLTVPPingType
{
    IMPRESSION   =  0x00,
    CLICK        =  0x01,
    GOAL_SUCCESS =  0x02,
    GOAL_FAILURE =  0x03
}

[Serializable]
public enum IMItemType
{
    CONSUMABLE =0x00, 
    DURABLE =0x01, 
    PERSONALIZATION = 0x02,
}
