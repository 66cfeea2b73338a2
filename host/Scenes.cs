/*
 * Builds each named scene in code when Engine.Load calls Build through sceneBuilder. Menu scenes
 * get one object per script, while the five race scenes share Race: player cars, traffic spawners,
 * two AI drivers with wheels carried by a Road, two checkpoint loops and follow targets. Object
 * creates an object with components, Add also runs Fill on each, and Fill gives every null public
 * object, component or material field a fresh object named after the field. Set writes a named
 * field by reflection. Once the scene is built, objects named in hiddenAtStart are deactivated.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds each scene that the scripts load, by its name, from the real scripts; Unity's scene files
/// are not written. Each inspector field left empty is filled with an object named after it.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Matched by exact name, so an object Fill made for a field with one of these names starts
    /// inactive too.
    /// </summary>
    static readonly string[] hiddenAtStart = { "setting", "pausemenu", "gamefinish", "score1", "score2", "score3", "score4", "score5",
        "price1", "price2", "price3", "price4", "price5", "price6", "price7", "price8" };
    /// <summary>
    /// Counts the objects Fill made in this build; resetting it restarts their positions at z = 10
    /// for each scene.
    /// </summary>
    static int placed;

    public static void Build(string name)
    {
        placed = 0;
        switch (name)
        {
            case "Mainmenu":
                Add("MenuScript", typeof(MenuScript));
                Add("AdmobVNTISObject", typeof(AdmobVNTIS));
                Add("AdmobVNTISInterstitialObject", typeof(AdmobVNTIS_Interstitial));
                foreach (Type button in new[] { typeof(clickToShowBanner), typeof(clickToHideBanner), typeof(clickToShowMargin),
                    typeof(clickToShowMarginAndThenAlign), typeof(clickToShowRules), typeof(clicktoloadinterstitial) })
                    Add(button.Name, button, typeof(Collider));
                break;
            case "Garage": Add("graragescript", typeof(graragescript)); break;
            case "Location": Add("locationscript", typeof(locationscript)); break;
            case "GameMode": Add("Gamemodescript", typeof(Gamemodescript)); break;
            case "Simple": case "SimpleFree": case "level1": case "Rain_level": case "citylevel": Race(); break;
            // An unknown name logs a line and leaves the scene empty.
            default: Debug.Log("no scene named " + name); break;
        }
        // Runs after building, so objects made by Fill are hidden as well.
        foreach (GameObject go in Engine.Objects)
            if (Array.IndexOf(hiddenAtStart, go.name) >= 0) go.SetActive(false);
    }

    static void Race()
    {
        // The car fields are set in the loop before Fill(tilt), and Fill skips non-null fields, so
        // they are kept.
        tiltscript tilt = Object("tiltscript", Vector3.zero, typeof(tiltscript)).GetComponent<tiltscript>();
        // Clamped to 1..8: 0 gives car1 and 12 gives car8, so player is never null.
        int chosen = Math.Max(1, Math.Min(8, PlayerPrefs.GetInt("selectedcar")));
        GameObject player = null;
        for (int i = 1; i <= 8; i++)
        {
            // All eight cars are built and tagged Player; only the chosen one is given to the AI
            // drivers and FL_Collider.
            GameObject car = Object("car" + i, Vector3.zero, typeof(Rigidbody), typeof(Collider), typeof(Renderer), typeof(ChangeMaterial), typeof(playercarscript));
            car.tag = "Player";
            Fill(car.GetComponent<ChangeMaterial>());
            Set(tilt, "car" + i, car);
            if (i == chosen) player = car;
        }
        Fill(tilt);

        trafficcontrol control = Object("trafficcontrol", Vector3.zero, typeof(trafficcontrol)).GetComponent<trafficcontrol>();
        control.oneway2 = Object("oneway2", new Vector3(3, 0, 40), typeof(traffic1script), typeof(trafficright));
        control.oppositeway = Object("oppositeway", new Vector3(-3, 0, 80), typeof(trafficbackscript), typeof(trafficleft));
        GameObject trafficcar = GameObject.Template("trafficcar");
        trafficcar.tag = "traffic";
        trafficcar.AddComponent<Collider>();
        Rigidbody carclone = trafficcar.AddComponent<Rigidbody>();
        foreach (Type spawner in new[] { typeof(carinstantiate), typeof(carinstantiatebackward), typeof(carinstntiateleft) })
        {
            Component script = Object(spawner.Name, Vector3.zero, spawner).GetComponent(spawner);
            Set(script, "carclone", carclone);
            Set(script, "speed", 10f);
            Set(script, "maxtime", 3f);
            // carclone, speed 10 and maxtime 3 are set before Fill, so Fill leaves them alone.
            Fill(script);
        }

        Add("camera", typeof(RoatateCamera));
        Add("finishline", typeof(laprecord), typeof(PlayerManager), typeof(lapcounter), typeof(Collider));
        Add("countdownjava", typeof(countdownjava));

        Object("FL_Collider", player.transform.position, typeof(Collider));
        Road road = Object("road", Vector3.zero, typeof(Road), typeof(Collider)).GetComponent<Road>();
        // The radii are 50 and 55, both centred on (0, 0, 100).
        WayPoints<WayPoint>(50);
        WayPoints<WayPoint2>(55);
        GameObject body = Object("Body", new Vector3(0, 0.5f, 75), typeof(Collider));
        body.layer = 8;
        body.GetComponent<Collider>().size = new Vector3(10, 2, 2);
        foreach (Type driver in new[] { typeof(AI_Script), typeof(AI_Script1) })
        {
            // AI_Script starts at x = -3 and AI_Script1 at x = 3, both at z = 20.
            float x = driver == typeof(AI_Script) ? -3 : 3;
            GameObject ai = Object(driver.Name, new Vector3(x, 0, 20), driver, typeof(Rigidbody), typeof(Collider));
            ai.GetComponent<Rigidbody>().mass = 10;
            Component script = ai.GetComponent(driver);
            Set(script, "PlayerCar", player);
            foreach (string wheel in new[] { "frontLeftWheel", "frontRightWheel", "backLeftWheel", "backRightWheel" })
            {
                // For AI_Script, frontLeftWheel has offset (-1, 0, 1.5) and starts at (-4, 0,
                // 21.5). Road keeps this offset, rotated with the car, every physics step.
                Vector3 offset = new Vector3(wheel.Contains("Left") ? -1 : 1, 0, wheel.StartsWith("front") ? 1.5f : -1.5f);
                Transform t = Object(wheel, ai.transform.position + offset, typeof(Collider)).transform;
                Set(script, wheel, t);
                road.Carry(ai.transform, t, offset);
            }
        }

        Transform[] targets = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            // Targets sit at x = 20 with z at 30, 60 and 90, tagged waypoint.
            targets[i] = Object("target" + (i + 1), new Vector3(20, 0, 30 * (i + 1)), typeof(Collider)).transform;
            targets[i].gameObject.tag = "waypoint";
        }
        follow follower = (follow)Add("follow", typeof(follow))[0];
        // Fill skips array fields, so target stays null until it is set here.
        follower.target = targets;
        follower.player.gameObject.AddComponent<Animator>();
        Add("followwaypoints", typeof(followwaypoints));
        Add("followway", typeof(followway));
    }

    /// <summary>A closed loop of ten checkpoints, WayPoint_1 to WayPoint_10, around the track's middle.</summary>
    static void WayPoints<T>(float radius) where T : WayPointChain<T>
    {
        T first = null, last = null;
        for (int i = 1; i <= 10; i++)
        {
            // Ten points, 36 degrees apart.
            double angle = 2 * Math.PI * (i - 1) / 10;
            // With radius 50, i = 1 lands at (0, 0, 50) and i = 6 at (0, 0, 150).
            Vector3 at = new Vector3((float)(radius * Math.Sin(angle)), 0, 100 - (float)(radius * Math.Cos(angle)));
            T point = Object("WayPoint_" + i, at, typeof(T), typeof(Collider)).GetComponent<T>();
            point.GetComponent<Collider>().size = new Vector3(4, 4, 4);
            // Only the first point is marked isStart, so its Awake registers the chain's start.
            if (last == null) { first = point; point.isStart = true; }
            else last.next = point;
            last = point;
        }
        // This closes the loop: WayPoint_10's next is WayPoint_1. Both chains use the same names.
        last.next = first;
    }

    static Component[] Add(string name, params Type[] parts)
    {
        GameObject go = Object(name, Vector3.zero, parts);
        List<Component> scripts = new List<Component>();
        foreach (Type part in parts)
        {
            Component script = go.GetComponent(part);
            Fill(script);
            scripts.Add(script);
        }
        // Components come back in the order of parts, so Race can take [0] as follow.
        return scripts.ToArray();
    }

    static GameObject Object(string name, Vector3 position, params Type[] parts)
    {
        GameObject go = new GameObject(name);
        go.transform.position = position;
        foreach (Type part in parts) go.AddComponent(part);
        return go;
    }

    /// <summary>Fills each empty public field that holds an object, a component or a material with a new one named after the field.</summary>
    static void Fill(Component script)
    {
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // Fields already set are kept; fields of other types, arrays included, are skipped.
            if (field.GetValue(script) != null) continue;
            Type type = field.FieldType;
            if (type == typeof(Material))
                field.SetValue(script, new Material(field.Name));
            else if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                // The first object Fill makes lands at z = 10, the second at z = 20.
                GameObject go = Object(field.Name, new Vector3(0, 0, 10 * ++placed));
                // A Transform field gets the new object's transform; any other component type gets
                // a new component added to the new object.
                field.SetValue(script, type == typeof(GameObject) ? go : type == typeof(Transform) ? go.transform : (object)go.AddComponent(type));
            }
        }
    }

    static void Set(Component script, string field, object value)
    {
        // Only a public field of that exact name can be set.
        script.GetType().GetField(field).SetValue(script, value);
    }
}
