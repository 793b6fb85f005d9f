namespace Eldelia
{
    /// <summary>
    /// What LiveTile.Refresh updates: BeginLOCKSCREEN, Jump_To_Next_Lock_Screen and
    /// copyFROMLIVETILE only the lock screen; BeginLIVETILE, Jump_To_Next_Live_Tile and
    /// copyFROMLOCKSCREEN only the tile; Begin both. The copy values come with the id of the image
    /// the other one shows.
    /// </summary>
    public enum RefreshType
    {
        Begin,
        BeginLIVETILE,
        BeginLOCKSCREEN,
        Jump_To_Next_Live_Tile,
        Jump_To_Next_Lock_Screen,
        copyFROMLIVETILE,
        copyFROMLOCKSCREEN
    }
}
