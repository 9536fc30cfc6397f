/*
 * Defines the asset kinds as fixed numeric values 0 through 9, with Unbekannt as 9.
 */
namespace com.mivenia.core
{
    public enum AssetType
    {
        Bild = 0,
        Raw = 1,
        SonderformatAudio = 2,
        SonderformatVideo = 3,
        SonderformatDoKument = 4,
        SonderformatGrafik = 5,
        SonderformatSonstiges = 6,
        Dsgvo = 7,
        Websurrogat = 8,
        Unbekannt = 9
    }
}
