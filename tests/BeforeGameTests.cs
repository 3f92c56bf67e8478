/*
 * Drives the BeforeGame scene through Program as the command line would, then checks the visible
 * tree. Deck and card objects are found by their ids used as names.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scenes.BeforeGame.BeforeGame_Manager_;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BeforeGameTests
{
    const string firstDeck = "00000000-0000-0000-0000-0000000000d1";
    const string secondDeck = "00000000-0000-0000-0000-0000000000d2";
    const string uncountedCard = "00000000-0000-0000-0000-0000000000c2";

    /// <summary>
    /// xUnit makes a new instance for each test, so each test builds a fresh scene from the example
    /// file. ClientMetadata stays static, which is why parallel runs are turned off.
    /// </summary>
    GameObject canvas = Program.createScene("../../../../example/userInfo.json");

    /// <summary>
    /// Finds a shown object by name, searching inside the shown parent when one is named. A hidden
    /// object gives null.
    /// </summary>
    GameObject shown(string name, string parent = null)
    {
        return Program.find((parent == null ? canvas : shown(parent)).transform, name);
    }

    [Fact]
    public void openingTheSceneShowsOneTilePerDeck()
    {
        Assert.Equal(2, shown("decksContent").transform.Cast<Transform>().Count());
        Assert.Equal("Пламя юга", shown("Title", secondDeck).GetComponent<Text>().text);
        Assert.Equal("Images/CardAvatars/fireLord", shown("Avatar", secondDeck).GetComponent<Image>().sprite.name);
        Assert.Null(shown("infoPanel"));
    }

    [Fact]
    public void selectingADeckShowsItsInfoAndCards()
    {
        // Lines with no name match no object and must leave the scene unchanged.
        Program.sendEvent(canvas, "");
        Program.sendEvent(canvas, "click");
        Program.sendEvent(canvas, "click " + firstDeck);

        Assert.NotNull(shown("Border", firstDeck));
        Assert.Null(shown("Border", secondDeck));
        Assert.Equal("Здоровье 30 Мифрил 1", shown("characteristicsHero").GetComponent<Text>().text);
        Assert.Equal("Images/CardAvatars/bear", shown("helperThird").GetComponent<Image>().sprite.name);
        // This card's tile shows a count of 0. After switching to the second deck, the tile is
        // gone.
        Assert.Equal("0", shown("Quantity", uncountedCard).GetComponent<Text>().text);
        Assert.NotNull(shown("choiceOpponentButton"));
        Assert.Equal(new Guid(firstDeck), ClientMetadata.beforeGame_selectedDeckId);

        Program.sendEvent(canvas, "click " + secondDeck);

        Assert.Equal(2, shown("cardsContent").transform.Cast<Transform>().Count());
        Assert.Null(shown(uncountedCard));
    }

    [Fact]
    public void selectingAnUnknownDeckHidesInfoAndCards()
    {
        Program.sendEvent(canvas, "click " + firstDeck);
        // Selects an id that no deck has, calling the manager directly.
        BeforeGame_Manager.selectDeck(Guid.NewGuid());

        Assert.Null(shown("infoPanel"));
        Assert.Null(shown("cardsPanel"));
    }

    [Fact]
    public void hoveringACardShowsItLarge()
    {
        Program.sendEvent(canvas, "click " + firstDeck);
        Program.sendEvent(canvas, "enter " + uncountedCard);

        // The copy is found under the canvas because it is parented under panelChoiceDeck.
        Assert.Equal("Урон всем врагам", shown("Description", "largeCard").GetComponent<Text>().text);

        Program.sendEvent(canvas, "exit " + uncountedCard);

        Assert.Null(shown("largeCard"));
    }
}
