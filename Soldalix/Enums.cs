using System;

namespace Soldalix
{
    #region Enums

    /// <summary>
    /// Represents all the existing products, this enumerator is used to convert a value
    /// in the range [0..13] to a friendly face.
    /// </summary>
    public enum ProductName
    {
        /// <summary>
        /// Represents the whole ClearStyle line.
        /// </summary>
        Clearstyle = 0,

        /// <summary>
        /// Represents the Glasswing GG300.
        /// </summary>
        GG300= 0x01,

        /// <summary>
        /// Represents the ClearVision IG300.
        /// </summary>
        IG300 = 0x02,

        /// <summary>
        /// Represents the Glasswing Compact Optical.
        /// </summary>
        Compact_Optical = 0x03,

        /// <summary>
        /// Represents the Glasswing GG200 ver 3.
        /// </summary>
        GG200_ver3 = 0x04,

        /// <summary>
        /// Represents the Glasswing GG250.
        /// </summary>
        GG250 = 0x05,

        /// <summary>
        /// Represents the Glasswing GG400.
        /// </summary>
        GG400 = 0x06,

        /// <summary>
        /// Represents the Glasswing GG150.
        /// </summary>
        GG150 = 0x07,

        /// <summary>
        /// Represents a Glasswing model.
        /// </summary>
        Glasswing = 0x08,

        /// <summary>
        /// Represents the MicroVision 400MA and the MicroVision 400OT.
        /// </summary>
        _400MA_400OT = 0x09,
        
        /// <summary>
        /// Represents the 400AS.
        /// </summary>
        _400AS = 0x0A,

        /// <summary>
        /// Represents the 30MA.
        /// </summary>
        _30MA = 0x0B,

        /// <summary>
        /// Represents the Door Detective.
        /// </summary>
        Door_Detective = 0x0C,

        /// <summary>
        /// Represents the Micro Light Curtain.
        /// </summary>
        FENDEVEX = 0x0D,
    }

    /// <summary>
    /// The members have no explicit values, so they are numbered in order: Rx 0, Tx 1, Ix 2, NULL
    /// 3. Reordering them changes these numbers.
    /// </summary>
    public enum PedestalType
    {
        Rx,
        Tx,
        Ix,
        /// <summary>
        /// NULL is an ordinary member, not a null reference. default(PedestalType) is Rx, not NULL.
        /// </summary>
        NULL
    };
    #endregion

    #region Interfaces
    /// <summary>
    /// Exposes which pedestal kind an object stands for, so callers can branch on Type without
    /// knowing its class.
    /// </summary>
    public interface IPedestal
    {
        PedestalType Type { get; }
    }
    #endregion
}
