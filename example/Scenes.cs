// Plays Unity's part: the scenes in build order, as the scenes and prefabs would hold them, and a
// Main that hands stdin to the stand-in's player. Art and sound are blank placeholders named after
// the field that holds them.
using System;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Scenes
{
    /// <summary>
    /// Each method builds one scene from scratch in code, and the position in BuildOrder is its
    /// build index: LanguageSelect is 0, Garage 1 and DragStrip 2.
    /// </summary>
    public static readonly Action[] BuildOrder = { LanguageSelect, Garage, DragStrip };

    public static void Main()
    {
        // The scenes are handed to the player before Run starts reading host commands from
        // standard input.
        Player.Start(BuildOrder);
        Player.Run(Console.In);
    }

    /// <summary>
    /// Creates a named object, setting the parent before localPosition so that x, y and z are
    /// offsets from the parent; for example, wheel_front at (0, 0.3, 0.7) sits 0.7 ahead of
    /// bikewheels.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    static T Add<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

    /// <summary>Fills each empty art, sound and style field with a blank placeholder named after it.</summary>
    static T Art<T>(T c) where T : Component
    {
        // Only public instance fields are visited, and any field already set is skipped, so values
        // assigned before Art are kept; the field type must match exactly, and fields of any other
        // type stay null.
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.GetValue(c) != null) continue;
            if (f.FieldType == typeof(GUIStyle)) f.SetValue(c, new GUIStyle { name = f.Name });
            else if (f.FieldType == typeof(Texture) || f.FieldType == typeof(AudioClip) || f.FieldType == typeof(Material) || f.FieldType == typeof(Mesh))
            {
                // Each of these four types is built through its parameterless constructor and
                // named after its field, so a null Texture field called x gets a Texture named x.
                Object placeholder = (Object)Activator.CreateInstance(f.FieldType);
                placeholder.name = f.Name;
                f.SetValue(c, placeholder);
            }
        }
        return c;
    }

    static void LanguageSelect()
    {
        Art(Add<LangsUI>(Obj("Languages")));
    }

    /// <summary>A bike prefab with the parts DragGarage.search finds by name.</summary>
    static GameObject GarageBike(string name)
    {
        // The root comes from Player.Asset under the prefab's name, and the parts below are
        // parented to it, the wheels and body at local offsets.
        GameObject bike = Player.Asset(name);
        GameObject body = Obj("bikebody", bike, 0, 0.5f, 0);
        GameObject wheels = Obj("bikewheels", bike);
        Obj("wheel_front", wheels, 0, 0.3f, 0.7f);
        Obj("wheel_rear", wheels, 0, 0.3f, -0.7f);
        Obj("wheel2_front", wheels, 0, 0.3f, 0.7f);
        Obj("wheel2_rear", wheels, 0, 0.3f, -0.7f);
        GameObject psalidi = Obj("psalidi", body, 0, -0.1f, 0.6f);
        Add<MeshFilter>(Obj("psalidiobj", psalidi)).mesh = new Mesh { name = "psalidiobj" };
        Obj("psalidi2", psalidi);
        // All nine extra and exhaust parts hang directly under bikebody, at its origin.
        foreach (string part in new[] { "extra1", "extra2", "eksatmisi", "eksatmisi1", "eksatmisi2", "eksatmisi3", "eksatmisi4", "soustaextra1", "soustaextra2" })
            Obj(part, body);
        return bike;
    }

    static void Garage()
    {
        GameObject cam = Obj("Main Camera", null, 0, 2.06f, 5.34f);
        Add<AudioSource>(cam);
        DragGarage garage = Add<DragGarage>(cam);
        garage.biketype0pref = GarageBike("YamahacryptonxBETA");
        garage.biketype1pref = GarageBike("yamahaznew");
        garage.biketype2pref = GarageBike("bikesol135");
        garage.biketype3pref = GarageBike("bikesol125");
        garage.bikeslot1 = Obj("bikeslot1");
        // The slots stand 4 units apart along x: at 0, 4, 8, 12 and 16.
        garage.bikeslot2 = Obj("bikeslot2", null, 4, 0, 0);
        garage.bikeslot3 = Obj("bikeslot3", null, 8, 0, 0);
        garage.bikeslot4 = Obj("bikeslot4", null, 12, 0, 0);
        garage.bikeslot5 = Obj("bikeslot5", null, 16, 0, 0);
        // The bike left in slot 2 from an earlier visit; Start empties it.
        ((GameObject)Object.Instantiate(garage.biketype1pref, new Vector3(4, 0, 0), Quaternion.identity)).transform.parent = garage.bikeslot2.transform;
        garage.bikelook = Obj("bikelook", null, 0, 0.5f, 0).transform;
        // laptoplook, and rotateto below, share bikelook's Transform rather than having their own.
        garage.laptoplook = garage.bikelook;
        garage.bikesuspensionlook = Obj("bikesuspensionlook", null, 0, 0.4f, 0.6f).transform;
        garage.exhustlook = Obj("exhustlook", null, -0.3f, 0.3f, -0.6f).transform;
        garage.camzantalook = Obj("camzantalook", null, 0.3f, 0.3f, 0.7f).transform;
        garage.camfrontlightlook = Obj("camfrontlightlook", null, 0, 0.9f, 0.9f).transform;
        garage.cambacklightlook = Obj("cambacklightlook", null, 0, 0.7f, -0.9f).transform;
        garage.bikepsalidilook = Obj("bikepsalidilook", null, 0.2f, 0.4f, 0.7f).transform;
        garage.camcolorlook = Obj("camcolorlook", null, 0, 0.6f, 0).transform;
        garage.rotateto = garage.bikelook;
        // The camera starts at (0, 2.06, 5.34) facing bikelook at (0, 0.5, 0); walkingy and
        // walkingz equal that target minus the camera: 0.5 - 2.06 = -1.56 and 0 - 5.34 = -5.34.
        cam.transform.rotation = Quaternion.LookRotation(garage.bikelook.position - cam.transform.position);
        garage.rotate = true;
        garage.biketun = true;
        garage.rotatespeed = 1.5f;
        garage.walkingspeed = 2;
        garage.walkingy = -1.56f;
        garage.walkingz = -5.34f;
        garage.money = 1000;
        garage.lightscolor = garage.backlightscolor = new Color32(255, 255, 255, 255);
        garage.UISKIN = new GUISkin { name = "UISKIN", customStyles = new[] {
            new GUIStyle { name = "itemdescription1" }, new GUIStyle { name = "itemdescription2" },
            new GUIStyle { name = "storebuttons" }, new GUIStyle { name = "style1" } } };
        // The colour sprite is a child of the camera, so it moves with it, and it is made inactive
        // before being handed to the garage.
        GameObject sprite = Obj("customcolorsprite", cam, 0.8f, 0.3f, -1);
        Add<SpriteRenderer>(sprite);
        sprite.SetActive(false);
        garage.customcolorsprite = sprite;
        // Art runs after every assignment above, so none of those values is replaced by a
        // placeholder.
        Art(garage);
        // These calls come after Art(garage), which fills bikecolormain if it is still null.
        garage.bikecolormain.SetFloat("_Shininess", 0.04968225f);
        garage.bikecolormain.SetColor("_SpecColor", new Color32(50, 50, 50, 255));

        GameObject trophies = Obj("achievements");
        Add<AudioSource>(trophies);
        // The AudioSource is added first, so it is already on the object when achievements is
        // added.
        Art(Add<achievements>(trophies));

        GameObject drink = Obj("drink", null, -1.5f, 0.8f, 1);
        // A Collider is needed because the player delivers OnMouseDown only to objects that have
        // one; the same holds for framecolor and fender below.
        Add<BoxCollider>(drink);
        Add<AudioSource>(drink);
        Art(Add<EasterDrink>(drink));

        GameObject frame = Obj("framecolor", null, 1.5f, 0.8f, 1);
        Add<BoxCollider>(frame);
        allagifota fota = Art(Add<allagifota>(frame));
        fota.cam = cam;
        // Both fota materials get the same near-black colour after Art has made any missing ones.
        fota.fotamat.color = new Color(0.03F, 0.03F, 0.03F);
        fota.fotazmat.color = new Color(0.03F, 0.03F, 0.03F);

        GameObject fender = Obj("fender", null, 1.5f, 0.5f, 1);
        Add<BoxCollider>(fender);
        allagilaspotira laspotira = Art(Add<allagilaspotira>(fender));
        laspotira.guitext = Add<TextMesh>(fender);
        laspotira.cam = cam;

        GameObject ambient = Obj("ambient");
        AudioSource ambientsound = Add<AudioSource>(ambient);
        // The ambient loop plays at volume 0.169 from the start; Play only marks the source as
        // playing.
        ambientsound.clip = new AudioClip { name = "garageambient" };
        ambientsound.volume = 0.169f;
        ambientsound.Play();
        Add<ambientgarage>(ambient);

        GameObject music = Obj("music");
        // The music source gets a clip but is not played here; musicplayer copies the source's
        // isPlaying into playnow on every Update.
        Add<AudioSource>(music).clip = new AudioClip { name = "music" };
        Add<musicplayer>(music);

        Add<Multi1>(Obj("launcher"));
    }

    static void DragStrip()
    {
        // The player's bike is a tagged body whose speed comes from the WheelColliders sharing its
        // root, summed on each physics step.
        GameObject bike = Player.Asset("YamahacryptonxBETA");
        bike.tag = "Player";
        Add<Rigidbody>(bike);
        Add<BoxCollider>(bike);
        Add<AudioSource>(bike);
        Rideing ride = Art(Add<Rideing>(bike));
        ride.wheeltorque = Obj("wheel_rear", bike, 0, 0.3f, -0.7f);
        ride.wheelfront = Obj("wheel_front", bike, 0, 0.3f, 0.7f);
        // Both wheels are children of the bike, so their torques drive this Rigidbody and their
        // rpm follows its speed.
        Add<WheelCollider>(ride.wheeltorque);
        Add<WheelCollider>(ride.wheelfront);
        ride.bodycol = Obj("bikebody", bike, 0, 0.6f, 0);
        ride.wheelsobj = new[] { Obj("wheelmesh_rear", ride.wheeltorque), Obj("wheelmesh_front", ride.wheelfront) };
        ride.exhustaud = Add<AudioSource>(Obj("exhaust1", ride.bodycol, 0.1f, -0.2f, -0.6f));
        ride.exhustaud2 = Add<AudioSource>(Obj("exhaust2", ride.bodycol, -0.1f, -0.2f, -0.6f));
        ride.smoke = Obj("smoke", bike, 0, 0.1f, -0.8f);
        Add<ParticleEmitter>(ride.smoke);
        ride.riders = Obj("rider", bike, 0, 1, 0);
        Add<Animation>(ride.riders);
        ride.riderrighthand = Obj("righthand", ride.riders, 0.2f, 0.2f, 0.4f);
        ride.riderrightfoot = Obj("rightfoot", ride.riders, 0.2f, -0.5f, 0);
        ride.riderhelmet = Obj("helmet", ride.riders, 0, 0.6f, 0);
        ride.riderlook = Obj("riderlook", bike, 0, 1.6f, 5);
        ride.offset = 40;
        // A clone of the finished bike stands at x = -1 beside the original at the origin; its
        // references are remapped to its own parts and Awake is run on its scripts.
        Object.Instantiate(bike, new Vector3(-1, 0, 0), Quaternion.identity);

        // The AI bike starts at x = 1, and its only WheelCollider is the rear wheel, so that wheel
        // alone drives it.
        GameObject ai = Obj("AIbike", null, 1, 0, 0);
        ai.tag = "AI";
        Add<Rigidbody>(ai);
        Add<BoxCollider>(ai);
        DragAI drive = Add<DragAI>(ai);
        drive.wheel = Obj("wheel_rear", ai, 0, 0.3f, -0.7f);
        Add<WheelCollider>(drive.wheel);
        // The front wheel mesh hangs straight under the AI body, since it has no wheel object of
        // its own.
        drive.wheelsobj = new[] { Obj("wheelmesh_rear", drive.wheel), Obj("wheelmesh_front", ai, 0, 0.3f, 0.7f) };
        drive.extra1 = Obj("extra1", ai);
        drive.extra2 = Obj("extra2", ai);
        drive.extra3 = Obj("extra3", ai);
        drive.eksatmisi1 = Obj("eksatmisi1", ai);
        drive.eksatmisi2 = Obj("eksatmisi2", ai);
        drive.eksatmisi3 = Obj("eksatmisi3", ai);
        drive.eksatmisi4 = Obj("eksatmisi4", ai);
        drive.lastixa1 = Obj("lastixa1", ai);
        drive.lastixaP1 = Obj("lastixaP1", ai);
        drive.lastixa2 = Obj("lastixa2", ai);
        drive.lastixaP2 = Obj("lastixaP2", ai);
        Art(drive);
        Add<a>(ai);

        Add<Drag>(Obj("Drag"));

        GameObject finish = Obj("finish", null, 0, 0, 100);
        BoxCollider line = Add<BoxCollider>(finish);
        // A 10 by 4 by 2 trigger at z = 100 spans x -5 to 5, y -2 to 2 and z 99 to 101, so bikes
        // at x -1, 0 and 1 enter it once their z reaches 99.
        line.isTrigger = true;
        // Positions are sampled every 1/60 s, so a body is sure to land inside the 2-unit depth
        // only while it moves at under 120 units per second.
        line.size = new Vector3(10, 4, 2);
        Add<DragFinish>(finish);

        Camerabehave chase = Add<Camerabehave>(Obj("Main Camera", null, 0, 2, -6));
        chase.offset_y = 2;
        chase.offset_z = -6;
    }
}
