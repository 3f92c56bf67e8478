// The start: does Unity's part for the BeforeGame scene and no more, since Unity itself cannot run here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using AURORS_kernel;
using AURORS_kernel.UserInfo_;
using Assets.Scenes.BeforeGame;
using Assets.Scenes.BeforeGame.BeforeGame_Manager_;
using Assets.Scenes.BeforeGame.BeforeGame_Manager_.BEHAVIOR;

/// <summary>
/// Builds the BeforeGame scene as a plain object tree and drives it from standard input, one
/// pointer event per line. The visible tree is printed first and again after each event.
/// </summary>
public static class Program
{
    /// <summary>
    /// Created objects keyed by name. A later object with the same name replaces the earlier entry,
    /// so "Title" ends up naming largeCard's child.
    /// </summary>
    static Dictionary<string, GameObject> sceneObjects = new Dictionary<string, GameObject>();

    /// <summary>
    /// args[0] is the path of the user info JSON. When input ends, OnApplicationQuit is sent to the
    /// root.
    /// </summary>
    public static void Main(string[] args)
    {
        GameObject canvas = createScene(args[0]);
        print(canvas.transform, "");

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            sendEvent(canvas, line);
            print(canvas.transform, "");
        }
        sendMessage(canvas.GetComponent<BeforeGame_Root>(), "OnApplicationQuit");
    }
    public static GameObject createScene(string userInfoPath)
    {
        // The user info is loaded before any object exists, so Awake below can already read the
        // decks through ClientMetadata.
        ClientMetadata.userInfo = JSON.deserialize<UserInfo>(File.ReadAllText(userInfoPath));

        GameObject canvas = create("Canvas", null);
        GameObject panelChoiceDeck = create("panelChoiceDeck", canvas);
        create("decksContent", panelChoiceDeck);
        GameObject infoPanel = create("infoPanel", panelChoiceDeck);
        foreach (string name in new[] { "avatarHero", "helperFirst", "helperSecond", "helperThird" })
        {
            create(name, infoPanel).AddComponent<Image>();
        }
        create("characteristicsHero", infoPanel).AddComponent<Text>();
        create("descriptionHero", infoPanel).AddComponent<Text>();
        create("cardsContent", create("cardsPanel", panelChoiceDeck));
        create("choiceOpponentButton", canvas).AddComponent<BeforeGame_ChoiseButton_BEHAVIOR>();
        create("cancelButton", create("searchOpponent", canvas)).AddComponent<BeforeGame_CancelButton_BEHAVIOR>();

        // Templates get no parent, so find and print never reach them. Their copies show only once
        // they are parented inside the canvas.
        GameObject decksTemplate = create("decksTemplate", null);
        decksTemplate.AddComponent<BeforeGame_DeckTile_BEHAVIOR>();
        create("Title", decksTemplate).AddComponent<Text>();
        create("Avatar", decksTemplate).AddComponent<Image>();
        create("Border", decksTemplate).SetActive(false);

        GameObject cardTemplate = create("cardTemplate", null);
        cardTemplate.AddComponent<BeforeGame_CardTileTemplate_BEHAVIOR>();
        cardTemplate.AddComponent<Image>();
        create("Title", cardTemplate).AddComponent<Text>();
        create("Quantity", cardTemplate).AddComponent<Text>();

        GameObject largeCard = create("largeCard", null);
        largeCard.AddComponent<Image>();
        create("Title", largeCard).AddComponent<Text>();
        create("Description", largeCard).AddComponent<Text>();

        // These are hidden before Awake. find and print skip them and every object under them.
        foreach (string name in new[] { "choiceOpponentButton", "searchOpponent", "infoPanel", "cardsPanel" })
        {
            sceneObjects[name].SetActive(false);
        }

        BeforeGame_Root root = canvas.AddComponent<BeforeGame_Root>();
        // Each non-public instance field of BeforeGame_Root gets the object whose name equals the
        // field's name. A field with no such object throws KeyNotFoundException, so the root's
        // fields and the names above must match.
        foreach (FieldInfo field in typeof(BeforeGame_Root).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
        {
            field.SetValue(root, sceneObjects[field.Name]);
        }
        sendMessage(root, "Awake");

        return canvas;
    }
    public static void sendEvent(GameObject canvas, string line)
    {
        // The line is split at the first space only, so "click a b" targets the name "a b". A line
        // without a space gives an empty name.
        string[] words = line.Split(' ', 2);
        string name = words.Length > 1 ? words[1] : "";
        GameObject target = find(canvas.transform, name);
        if (target == null)
        {
            Console.WriteLine("No shown object is named " + name);
        }
        else if (words[0] == "click")
        {
            // Handlers receive null event data. A target without the handler, or an unknown
            // command, does nothing.
            target.GetComponent<IPointerClickHandler>()?.OnPointerClick(null);
        }
        else if (words[0] == "enter")
        {
            target.GetComponent<IPointerEnterHandler>()?.OnPointerEnter(null);
        }
        else if (words[0] == "exit")
        {
            target.GetComponent<IPointerExitHandler>()?.OnPointerExit(null);
        }
    }
    /// <summary>
    /// Depth-first search over active objects only. An inactive object and everything below it are
    /// skipped, and the first match in child order wins.
    /// </summary>
    public static GameObject find(Transform parent, string name)
    {
        foreach (Transform child in parent)
        {
            GameObject found = !child.gameObject.activeSelf ? null : child.name == name ? child.gameObject : find(child, name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    static GameObject create(string name, GameObject parent)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent?.transform);
        sceneObjects[name] = gameObject;
        return gameObject;
    }
    static void sendMessage(MonoBehaviour behaviour, string message)
    {
        // This calls a parameterless non-public instance method by name. A public or missing
        // method is not found, so the call throws NullReferenceException.
        behaviour.GetType().GetMethod(message, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(behaviour, null);
    }
    /// <summary>
    /// Writes each active object's name, its Text in quotes and its Image sprite name in brackets,
    /// indenting two spaces per level. A Text holding the lines a and b prints as Title "a / b".
    /// </summary>
    static void print(Transform parent, string indent)
    {
        foreach (Transform child in parent)
        {
            if (child.gameObject.activeSelf)
            {
                Text text = child.gameObject.GetComponent<Text>();
                Image image = child.gameObject.GetComponent<Image>();
                Console.WriteLine(indent + child.name + (text != null ? " \"" + text.text.Replace("\n", " / ") + "\"" : "") + (image != null ? " [" + image.sprite?.name + "]" : ""));
                print(child, indent + "  ");
            }
        }
    }
}
