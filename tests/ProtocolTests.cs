/*
 * Checks that PWS packing round-trips JSON with non-ASCII text, and that once pipi is set and
 * getoha called, SaveInt stores integers encrypted, reading 7 back after World.Reset and 0 for an
 * unsaved key.
 */
using UnityEngine;
using Xunit;

public class ProtocolTests : WorldTest
{
    [Fact]
    public void PackIsBase64ThenRot13AndUnPackUndoesIt()
    {
        Assert.Equal("rlWuVwbksD==", PWS.Pack("{\"a\":1}"));
        Assert.Equal("{\"FBID\":\"x\",\"Data\":\"çok\"}", PWS.UnPack(PWS.Pack("{\"FBID\":\"x\",\"Data\":\"çok\"}")));
    }

    [Fact]
    public void ProgressIsStoredEncryptedUnderTheKeyBuiltFromPipi()
    {
        GameObject go = new GameObject("MenuManager");
        go.SetActive(false);
        MenuManager menu = go.AddComponent<MenuManager>();
        menu.pipi = new[] { 75, 51, 121, 33, 112, 48, 57, 90 };
        menu.getoha();
        menu.SaveInt("KilY", 7);

        Assert.NotEqual("7", PlayerPrefs.GetString("KilY"));
        World.Reset();
        Assert.Equal(7, menu.LoadInt("KilY"));
        Assert.Equal(0, menu.LoadInt("YS3"));
    }
}
