/*
 * Drives the map, scroll, ad and back scripts through the stub engine. Each test builds objects,
 * sets the static Input or Advertisement state, sends Update and checks the result.
 */
using System;
using Assets.Plugins.SmartLevelsMap.Scripts;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// One class: the engine's state is static.
public class ScriptTests
{
    private readonly LevelsMapRotate _map = new GameObject().AddComponent<LevelsMapRotate>();

    /// <summary>
    /// xUnit makes a new instance for each test, so each gets a fresh map, but Input is static and
    /// must be reset here.
    /// </summary>
    public ScriptTests()
    {
        Input.mouseHeld = false;
        Input.touches = new Touch[0];
        _map.direct = 0.01f;
        _map.maxPositionY = -10;
        _map.transform.position = new Vector3(2, -5, 15);
    }

    private void MapAt(float x, float y)
    {
        Assert.Equal(x, _map.transform.position.x, 3);
        Assert.Equal(y, _map.transform.position.y, 3);
    }

    private void Mouse(float y, bool press = false)
    {
        Input.mousePosition = new Vector3(0, y, 0);
        // press belongs only on the first call of a drag, and the test shows that frame leaves the
        // map where it was.
        Input.mouseDown = press;
        Input.mouseHeld = true;
        _map.gameObject.SendMessage("Update");
    }

    private void Fingers(TouchPhase phase, params float[] ys)
    {
        Input.touches = Array.ConvertAll(ys, y => new Touch { phase = phase, position = new Vector3(0, y, 0) });
        _map.gameObject.SendMessage("Update");
    }

    [Fact]
    public void MouseDragsMapBetweenItsLimits()
    {
        Mouse(300, press: true);
        MapAt(2, -5);
        // The mouse moves up 100 from 300, so the map moves down 100 × 0.01 = 1, from -5 to -6.
        Mouse(400);
        MapAt(2, -6);
        // Moving down 700 would lift y to +2; the test expects y held at 0 and x at 0 too.
        Mouse(-300);
        MapAt(0, 0);
        _map.transform.position = new Vector3(2, -5, 15);
        // The drag goes on from -300, so moving up 1300 would take y to -18. The test expects it
        // held at maxPositionY, -10.
        Mouse(1000);
        MapAt(0, -10);
    }

    [Fact]
    public void OneFingerDragsMapAndTwoDoNot()
    {
        Fingers(TouchPhase.Began, 300);
        Fingers(TouchPhase.Moved, 200);
        // A finger moving down 100 from 300 raises the map by 1, from -5 to -4.
        MapAt(2, -4);
        Fingers(TouchPhase.Moved, 100, 500);
        // With two touches the map stays where one finger left it.
        MapAt(2, -4);
    }

    [Fact]
    public void ShownMapComesBackAboveWhereItWasHidden()
    {
        _map.gameObject.SetActive(false);
        _map.gameObject.SetActive(true);
        MapAt(2, -0.7f);
    }

    [Fact]
    public void ScrollContentIsSetAndReadBack()
    {
        new GameObject().AddComponent<ScrollControl>();
        var content = new GameObject();
        content.AddComponent<RectTransform>();
        var scroll = content.AddComponent<ScrollControl>();
        // The second ScrollControl created, not the first, is the one held in instance.
        Assert.Same(scroll, ScrollControl.instance);
        content.SendMessage("Start");
        scroll.SetAnchoredY(-42.5f);
        content.SendMessage("Update");
        Assert.Equal(-42.5f, scroll.yPosition);
    }

    [Fact]
    public void BackButtonLoadsMain()
    {
        new GameObject().AddComponent<back>().OnBack();
        Assert.Equal("main", Application.loadedLevelName);
    }

    [Fact]
    public void AdButtonShowsAnAdOnlyWhereAdsAreSupported()
    {
        Advertisement.isSupported = false;
        new GameObject().AddComponent<Rec>().ShowAds();
        // shown is static across the run, so these counts hold only while no other test shows an
        // ad.
        Assert.Equal(0, Advertisement.shown);
        Advertisement.isSupported = true;
        new GameObject().AddComponent<Rec>().ShowAds();
        Assert.Equal(1, Advertisement.shown);
    }
}
