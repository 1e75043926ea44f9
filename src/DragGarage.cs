/*
 * Runs a Unity motorbike garage: it spawns the selected bike model into one of five slots, finds
 * parts by scene name, and lets the player buy, select and paint parts through an immediate-mode
 * GUI. Selections live in integer fields such as engineint and rimint, and ownership lives in
 * ...buy flags. bikechanges turns all of them into materials, visibility, positions and the HP and
 * CC totals. Start must run bikechange, search and bikechanges in that order. Update moves the
 * camera toward rotateto. OnGUI shows menus whose buttons either apply an owned part or open a
 * purchase dialog, whose Buy button runs marketstorebuy, charges money and calls bikechanges.
 */
using System;
using UnityEngine;

[Serializable]
public class DragGarage : MonoBehaviour
{
 /// <summary>
 /// Player cash in dollars, as shown in the dialog. OnGUI enables the Buy button and the custom
 /// color Apply button only when money is at least itemcost, and subtracts itemcost after either
 /// one succeeds.
 /// </summary>
 public float money;
 
 /// <summary>
 /// Toggled by the H key in debugshortcut. While true, OnGUI still sets the skin and the scale
 /// matrix but draws no widgets, so only the 3D scene stays on screen.
 /// </summary>
 public bool screenshot;
 
 /// <summary>
 /// Reference GUI resolution, 800 by 450 from the constructor. OnGUI divides the real screen size
 /// by these values to scale every hard-coded Rect, so all GUI coordinates in this class are in
 /// this 800x450 space.
 /// </summary>
 public float native_width;
 public float native_height;
 
 /// <summary>
 /// Shared by the laptop scroll view and the tuning strip, so scrolling one carries over to the
 /// other.
 /// </summary>
 public Vector2 scrollPosition;
 
 /// <summary>
 /// Width of the tuning strip's scroll content, chosen per menu in Update. It is the right edge of
 /// the menu's last 120-pixel button: menu 1 has fourteen buttons, and the last one ends at
 /// 1560+120 = 1680.
 /// </summary>
 public float maxscrollwidth;
 
 /// <summary>
 /// Current tuning menu. 1 is the category list, 2 to 13 are the category pages (engine,
 /// suspension, gearbox, exhaust, rims, tires, brakes, lights, handles, extras, psalidi, paint), 14
 /// and 15 are empty pages, and 61 is the rim color page reached from the rims menu.
 /// </summary>
 public int scrollmenu;
 
 /// <summary>
 /// Which of the five slot objects holds the spawned bike. bikechange reads it, and a value outside
 /// 1 to 5 switches no slot.
 /// </summary>
 public int bikeslot;
 
 public GUISkin UISKIN;
 
 /// <summary>
 /// When false, OnGUI draws no tuning strip, no side sliders and no HP label; the laptop panel can
 /// still appear.
 /// </summary>
 public bool biketun;
 
 /// <summary>
 /// Enables RotateCamera. When false, the camera neither turns nor walks, whatever rotateto holds.
 /// </summary>
 public bool rotate;
 /// <summary>
 /// Camera target. Menu buttons swap it between the ...look transforms and set walkingx/y/z along
 /// with it. OnGUI also compares it by reference with laptoplook to decide whether to draw the
 /// laptop panel.
 /// </summary>
 public Transform rotateto;
 public Transform bikelook;
 public Transform dinotest;
 public Transform shoplook;
 public Transform laptoplook;
 public Transform bikepsalidilook;
 public Transform bikesuspensionlook;
 public Transform camfrontlightlook;
 public Transform cambacklightlook;
 public Transform camcolorlook;
 public Transform camzantalook;
 public Transform exhustlook;
 /// <summary>
 /// Turn rate in radians per second, passed to Vector3.RotateTowards. walkingspeed is the move rate
 /// in world units per second, passed to Vector3.MoveTowards.
 /// </summary>
 public float rotatespeed;
 public float walkingspeed;
 /// <summary>
 /// Offsets subtracted from rotateto's position to give the camera's destination. The back buttons
 /// use (0, -1.56, -5.34), so a target at (0, 1, 0) yields a destination of (0, 2.56, 5.34).
 /// </summary>
 public float walkingx;
 public float walkingy;
 public float walkingz;
 
 /// <summary>
 /// Picks several things: the prefab in bikechange (0 to 3), the stock HP, CC and gearbox layout in
 /// search, gearbox forcing in bikechanges, and the exhaust icon set in Update. A value outside 0
 /// to 3 spawns nothing and leaves the stock figures as they were.
 /// </summary>
 public int biketype;
 public GameObject biketype0pref;
 public GameObject biketype1pref;
 public GameObject biketype2pref;
 public GameObject biketype3pref;
 public GameObject biketype4pref;
 
 public int bikeslot1biketype;
 public int bikeslot2biketype;
 public int bikeslot3biketype;
 public int bikeslot4biketype;
 public int bikeslot5biketype;
 
 /// <summary>
 /// Set by bikechange to the one active slot. The prefab is instantiated at this slot's position
 /// and rotation and parented under it.
 /// </summary>
 public GameObject bikeslotselected;
 public GameObject bikeslot1;
 public GameObject bikeslot2;
 public GameObject bikeslot3;
 public GameObject bikeslot4;
 public GameObject bikeslot5;
 
 public GameObject bikebody;
 public GameObject bikewheels;
 /// <summary>
 /// Target local Y of bikebody, which suspensionmoveanim eases toward; negative values lower the
 /// body. The presets are 0, -0.12, -0.16 and -0.21, and the custom slider spans -0.3 to 0.15.
 /// </summary>
 public float bsuspension;
 /// <summary>
 /// bikehp and bikecc are recomputed at the end of every bikechanges call. HP is stock plus engine
 /// plus exhaust, and CC is stock plus engine; enginehp, enginecc and exhusthp hold the part
 /// bonuses that feed those sums.
 /// </summary>
 public float bikehp;
 public float bikedefaulthp;
 public float bikecc;
 public float bikedefaultcc;
 public float enginehp;
 public float enginecc;
 public float exhusthp;
 //
 // wheels & rims start
 //
 public Material bikecolormain;
 public Material bikecolormetal;
 public Material bikecolor2;
 /// <summary>
 /// 0 leaves bikecolor2 untextured and 1 gives it carbontexture. bikechanges applies this after its
 /// custom color step, and custom color id 9 resets it to 0.
 /// </summary>
 public int bikecolor2carbonint;
 public Texture carbontexture;
 public GameObject customcolorsprite;
 public Texture metaltexture;
 public Texture mattexture;
 public float shine;
 
 /// <summary>
 /// Gear layout: 1 shows three gear sliders, 2 shows four and 3 shows six, both in the laptop
 /// wizard and in the gearbox menu. bikegear1 to bikegear6 are the values those sliders edit, in
 /// the range 10 to 100.
 /// </summary>
 public int bikegearbox;
 public float bikegear1;
 public float bikegear2;
 public float bikegear3;
 public float bikegear4;
 public float bikegear5;
 public float bikegear6;
 public GameObject tire1_f;
 public GameObject tire1_b;
 public GameObject tire2_f;
 public GameObject tire2_b;
 public GameObject psalidi;
 public GameObject psalidiobj;
 public GameObject psalidi2;
 /// <summary>
 /// Default mesh of psalidiobj, captured in search so that the Def button and resetvisibility can
 /// restore it after the psalidi options clear it to null.
 /// </summary>
 public Mesh psalididefmesh1;
 public Mesh psalididefmesh2;
 public Material rimmat;
 public Texture rim0; // stock rim
 public Texture rim1; // yamaha xs rim
 public Texture rim2; // 5 star rim
 public Texture rim3; // 6 star rim
 public Texture rim4; // racing rim
 public Texture rim5; // cheap rim
 public Texture rim6; // drag racing rims
 /// <summary>
 /// Inner and outer rim materials. Their colors come from presets bought in the rim color menu or
 /// from the custom color editor (ids 4 and 5). zantaout's texture comes from rimringtextureint.
 /// </summary>
 public Material zantainmat;
 public Material zantaout;
 public Color32 zantacolor;
 
 public Texture rimringt1;
 public Texture rimringt2;
 
 public GameObject soustaextra1;
 public GameObject soustaextra2;
 
 /// <summary>
 /// Laptop panel page: 0 shows the two launcher buttons, 1 the gear wizard and 2 the scroll page.
 /// Each change also swaps laptopwindow's texture.
 /// </summary>
 public int laptopwindowint;
 public Material laptopwindow;
 public Texture laptopnothing;
 public Texture laptopgearbox;
 public Texture laptopedle;
 //
 // wheels & rims end
 //
 public GameObject extra1;
 public GameObject extra2;
 public GameObject exhustdef;
 public GameObject exhust1;
 public GameObject exhust2;
 public GameObject exhust3;
 public GameObject exhust4;
 
 public Material diskoplakamat;
 public Texture diskoplaka1;
 public Texture diskoplaka2;
 public Texture diskoplaka3;
 public Texture diskoplaka4;
 public Texture diskoplaka5;
 public Texture diskoplaka6;
 
 public Material lightmaterialx;
 public Material lightmaterialc;
 public Material lightmaterialz;
 /// <summary>
 /// Front light tint, applied to all three front light materials by bikechanges. The presets
 /// overwrite it, while lightsint 7 keeps whatever the custom editor (id 2) wrote. backlightscolor
 /// works the same way for the rear lights.
 /// </summary>
 public Color32 lightscolor;
 public Texture lightdefx;
 public Texture lightdefc;
 public Texture lightdefz;
 
 public Material backlightmaterialx;
 public Material backlightmaterialc;
 public Material backlightmaterialz;
 public Color32 backlightscolor;
 public Texture backlightdefx;
 public Texture backlightdefc;
 public Texture backlightdefz;
 public Texture backlightcolort;
 public Texture lightcolorx;
 public Texture lightcolorz;
 
 /// <summary>
 /// Derived each Update by checkcolortype from the main material's shininess: 1 gloss, 2 matte, 3
 /// chrome. colorptype is 1 while the specular color is the stock graphite (50,50,50) and 2
 /// otherwise.
 /// </summary>
 public int colortype;
 public int colorptype; // color pearl type
 
 /// <summary>
 /// True while the RGB slider editor is open. customcolorid says what Apply will paint: 2 front
 /// lights, 3 rear lights, 4 inner rim, 5 outer rim, 6 main color, 7 main specular (pearl), 8 metal
 /// parts, 9 secondary color. 0 means nothing.
 /// </summary>
 public bool customcoloreditor;
 public int customcolorid;
  
 /// <summary>
 /// Slider values from 0 to 255, cast to byte in bikechanges and for the preview sprite. The cast
 /// truncates, so 127.9 becomes 127.
 /// </summary>
 public float colorsliderr;
 public float colorsliderg;
 public float colorsliderb;
 
 /// <summary>
 /// Set to 1 when the custom gearbox or custom suspension is active, which makes OnGUI show their
 /// sliders. The laptop Close button resets shopcustomgear to 0.
 /// </summary>
 public int shopcustomgear;
 public int shopcustomsusp;
 
 public Material handlemat;
 public Texture handletexture1;
 public Texture handletexture2;
 public Texture handletexture3;
 public Texture handletexture4;
 public Texture handletexture5;
 public Texture handletexture6;
 public Texture handletexture7;
 public Texture handletexture8;
 public Texture handletexture9;
 
 public Texture buystorebackground;
 public Texture buystorebuy;
 public Texture buystorebuyon;
 public Texture buystorebuyoff;
 public Texture buystorecancel;
 public Texture buystorepurchased;
 /// <summary>
 /// Overlay drawn over the button of the currently selected part. In most menus it sits at x = 120
 /// + 120 × index.
 /// </summary>
 public Texture selectedTexture;
  
 public Texture scrollmenubordertexture;
 public Texture scrollmenutuningtexture;
 public Texture scrollmenuenginetexture;
 public Texture scrollmenususpensionstexture;
 public Texture scrollmenugearstexture;
 public Texture scrollmenuexhuststexture;
 public Texture scrollmenudiskitexture;
 public Texture scrollmenuchassistexture;
 public Texture scrollmenurimstexture;
 public Texture scrollmenutirestexture;
 public Texture scrollmenubrakestexture;
 public Texture scrollmenulightstexture;
 public Texture scrollmenuhandlestexture;
 public Texture scrollmenuextratexture;
 public Texture scrollmenusisorstexture;
 public Texture scrollmenucolorstexture;
 public Texture scrollmenuinnercolortexture;
 public Texture scrollmenuoutercolortexture;
 public Texture scrollmenutypecolortexture;
 
 public Texture scrollmenubikemaincolortexture;
 public Texture scrollmenubikecolortypetexture;
 public Texture scrollmenuextrascolortexture;
 public Texture scrollmenubikemetalpartscolortexture;

 public Texture scrollmenubackt;
 public Texture scrollmenucolort;
 public Texture scrollmenumainengine;
 public Texture scrollmenumainsuspension;
 public Texture scrollmenumaingearbox;
 public Texture scrollmenumainexhust;
 public Texture scrollmenumaindiskos;
 public Texture scrollmenumainchassis;
 public Texture scrollmenumainrims;
 public Texture scrollmenumaintires;
 public Texture scrollmenumainbrakes;
 public Texture scrollmenumainlights;
 public Texture scrollmenumainhandles;
 public Texture scrollmenumainextra;
 public Texture scrollmenumainpsalidi;
 public Texture scrollmenumaincolorpaint;
 public Texture scrollmenuzanta1;
 public Texture scrollmenuzanta2;
 public Texture scrollmenuzanta3;
 public Texture scrollmenuzanta4;
 public Texture scrollmenuzanta5;
 public Texture scrollmenuzanta6;
 public Texture scrollmenuzanta7;
 public Texture scrollmenudiskoplaka1;
 public Texture scrollmenudiskoplaka2;
 public Texture scrollmenudiskoplaka3;
 public Texture scrollmenudiskoplaka4;
 public Texture scrollmenudiskoplaka5;
 public Texture scrollmenudiskoplaka6;
 public Texture scrollmenuexhust1;
 public Texture scrollmenuexhust2;
 public Texture scrollmenuexhust3;
 public Texture scrollmenuexhust4;
 public Texture scrollmenuexhust5;
 public Texture scrollmenuexhust1type1;
 public Texture scrollmenuexhust2type1;
 public Texture scrollmenuexhust3type1;
 public Texture scrollmenuexhust4type1;
 public Texture scrollmenuexhust5type1;
 public Texture scrollmenuexhust1type2;
 public Texture scrollmenuexhust2type2;
 public Texture scrollmenuexhust3type2;
 public Texture scrollmenuexhust4type2;
 public Texture scrollmenuexhust5type2;
 public Texture scrollmenuenginestock;
 public Texture scrollmenuengine1;
 public Texture scrollmenuengine2;
 public Texture scrollmenuengine3;
 public Texture scrollmenugearboxstock;
 public Texture scrollmenugearbox1;
 public Texture scrollmenugearbox2;
 public Texture scrollmenugearbox3;
 public Texture scrollmenugearboxcustom;
 public Texture scrollmenususpensionstock;
 public Texture scrollmenususpension1;
 public Texture scrollmenususpension2;
 public Texture scrollmenususpension3;
 public Texture scrollmenususpensioncustom;
 public Texture scrollmenuhandleblack;
 public Texture scrollmenuhandlewhite;
 public Texture scrollmenuhandlewhiteblue;
 public Texture scrollmenuhandleyellow;
 public Texture scrollmenuhandlered;
 public Texture scrollmenuhandlepurple;
 public Texture scrollmenuhandleseablue;
 public Texture scrollmenuhandleorange;
 public Texture scrollmenuhandlegreen;
 public Texture scrollmenulights_default;
 public Texture scrollmenufrontlightstab;
 public Texture scrollmenubacklightstab;
 public Texture scrollmenucolor_silver;
 public Texture scrollmenucolor_black;
 public Texture scrollmenucolor_gold;
 public Texture scrollmenucolor_red;
 public Texture scrollmenucolor_blue;
 public Texture scrollmenucolor_green;
 public Texture scrollmenucolor_white;
 public Texture scrollmenucolor_carbon;
 public Texture scrollmenucolor_carbon_real;
 public Texture scrollmenutype_metal;
 public Texture scrollmenutype_mat;
 public Texture scrollmenutype_gloss;
 public Texture scrollmenutype_pearl;
 public Texture scrollmenutype_mate;
 public Texture scrollmenutype_chrome;
 public Texture scrollmenutire_ff;
 public Texture scrollmenutire_bf;
 public Texture scrollmenutire_fs;
 public Texture scrollmenutire_bs;
 public bool rimadnimedone;
 public bool animateon;
 public float tire2_f_original_pos; // position that the tire thin will be start to lift
 public float tire2_b_original_pos; // position that the tire thin will be start to lift
 
 public Texture boughticon;
 public Texture buyicon;
 /// <summary>
 /// Opens the purchase dialog. While true, OnGUI draws only the dialog and hides the laptop and the
 /// tuning strip until Buy or Cancel clears it.
 /// </summary>
 public bool store;
 
 /// <summary>
 /// Preview totals shown in the engine purchase dialog.
 /// </summary>
 public float totalhp;
 public float totalcc;
 
 /// <summary>
 /// The purchase the dialog will complete, as mapped in marketstorebuy (ids 1 to 38). itemcost is
 /// its price and the three description strings fill the dialog's text lines. Menu buttons set all
 /// of these before setting store.
 /// </summary>
 public int itemid;
 public float itemcost;
 public string itemdescription;
 public string itemdescription2;
 public string itemdescription3;
 
 public Texture scrollmenuextra1_on;
 public Texture scrollmenuextra1_off;
 public Texture scrollmenuextra2_on;
 public Texture scrollmenuextra2_off;
 
 // xxxxxxxxxxxx  buying  xxxxxxxxxxxx
 public int engine1buy;
 /// <summary>
 /// Like engine1buy above, each ...buy flag in this block stays 0 until marketstorebuy sets it to
 /// 1. Menus check the flag to apply a part for free instead of opening the dialog, and they draw
 /// the purchased badge above owned items.
 /// </summary>
 public int engine2buy;
 public int engine3buy;
 
 public int suspension1buy;
 public int suspension2buy;
 public int suspension3buy;
 public int suspension4buy;
 
 public int gearbox1buy;
 public int gearbox2buy;
 public int gearbox3buy;
 public int gearbox4buy;
 
 public int exhust1buy;
 public int exhust2buy;
 public int exhust3buy;
 public int exhust4buy;
 public int exhust5buy;
 
 public int rim1buy;
 public int rim2buy;
 public int rim3buy;
 public int rim4buy;
 public int rim5buy;
 public int rim6buy;
 
 public int rimcolor1buy;
 public int rimcolor2buy;
 public int rimcolor3buy;
 
 public int tire1buy;
 public int tire2buy;
 
 public int diskoplaka1buy;
 public int diskoplaka2buy;
 public int diskoplaka3buy;
 public int diskoplaka4buy;
 public int diskoplaka5buy;
 //
 // engine , suspension , gearbox , exhust data store
 public int engineint; // data store
 /// <summary>
 /// The ...int fields in this block are the current selections that bikechanges turns into scene
 /// state. 0 is the stock choice in each, and menu buttons set them before calling bikechanges.
 /// </summary>
 public int suspensionint; // data store
 /// <summary>
 /// Two flags packed into one number: 0 means both stock tires, 1 both thin (tire2), 2 thin front
 /// with stock rear, and 3 stock front with thin rear. The tire buttons move between these states.
 /// </summary>
 public int tiresint; // data store
 public int gearboxint; // data store
 /// <summary>
 /// 0 is the stock front lights; 1 to 6 are preset tints and 7 is the custom tint. backlightsint
 /// uses the same numbering for the rear lights.
 /// </summary>
 public int lightsint; // data store
 public int backlightsint; // data store
 public int handlecolorint; // data store
 /// <summary>
 /// Visibility of extra1 and extra2 as two bits: bit 1 hides extra1 and bit 2 hides extra2. So 0
 /// shows both, 1 hides extra1, 2 hides extra2 and 3 hides both.
 /// </summary>
 public int extraint; // data store
 public int exhustint; // data store
 public int diskoplakaint; // data store
 public int rimint; // data store
 public int rimringtextureint; // data store
 /// <summary>
 /// Position of psalidi: 0 puts it at local x 0, 1 at 0.4 and 2 at 0.8. Options 1 and 2 can only be
 /// chosen while extra1 is hidden.
 /// </summary>
 public int psalidiaint; // data store
 
 /// <summary>
 /// Defaults for a new instance. For an instance saved in a scene, Unity applies the serialized
 /// inspector values after construction.
 /// </summary>
 public DragGarage()
 {
 native_width = 800;
 native_height = 450;
 scrollPosition = Vector2.zero; // scroll menu cords
 scrollmenu = 1;
 bikeslot = 1;
 }
 
 /// <summary>
 /// Completes the purchase named by itemid. For parts it sets the ...buy flag and makes the part
 /// the current selection; for paint items it writes the color straight into the material. Unknown
 /// ids change nothing. It neither takes money nor refreshes the scene; the dialog's Buy button
 /// does both right after.
 /// </summary>
 public virtual void marketstorebuy () 
 {
  if(itemid == 1)
  {
   engineint = 1;
   engine1buy = 1;
  }
  else if(itemid == 2)
  {
   engineint = 2;
   engine2buy = 1;
  }
  else if(itemid == 3)
  {
   engineint = 3;
   engine3buy = 1;
  }
  else if(itemid == 4)
  {
   suspension1buy = 1;
   suspensionint = 1;
  }
  else if(itemid == 5)
  {
   suspension2buy = 1;
   suspensionint = 2;
  }
  else if(itemid == 6)
  {
   suspension3buy = 1;
   suspensionint = 3;
  }
  else if(itemid == 7)
  {
   suspension4buy = 1;
   suspensionint = 4;
  }
  else if(itemid == 8)
  {
   gearbox1buy = 1;
   gearboxint = 1;
  }
  else if(itemid == 9)
  {
   gearbox2buy = 1;
   gearboxint = 2;
  }
  else if(itemid == 10)
  {
   gearbox3buy = 1;
   gearboxint = 3;
  }
  else if(itemid == 11)
  {
   gearbox4buy = 1;
   gearboxint = 4;
  }
  else if(itemid == 12)
  {
   exhust1buy = 1;
   exhustint = 1;
  }
  else if(itemid == 13)
  {
   exhust2buy = 1;
   exhustint = 2;
  }
  else if(itemid == 14)
  {
   exhust3buy = 1;
   exhustint = 3;
  }
  else if(itemid == 15)
  {
   exhust4buy = 1;
   exhustint = 4;
  }
  else if(itemid == 16)
  {
   exhust5buy = 1;
   exhustint = 5;
  }
  else if(itemid == 17)
  {
   rim1buy = 1;
   rimint = 1;
  }
  else if(itemid == 18)
  {
   rim2buy = 1;
   rimint = 2;
  }
  else if(itemid == 19)
  {
   rim3buy = 1;
   rimint = 3;
  }
  else if(itemid == 20)
  {
   rim4buy = 1;
   rimint = 4;
  }
  else if(itemid == 21)
  {
   rim5buy = 1;
   rimint = 5;
  }
  else if(itemid == 22)
  {
   rim6buy = 1;
   rimint = 6;
  }
  // inner rim colors
  else if(itemid == 23)
  {
   // Rim paint items 23 to 28 have no ownership flag. The color goes straight into the shared
   // material, so each repaint is bought again.
   zantainmat.color = new Color32(180,180,180,255);
  }
  else if(itemid == 24)
  {
   zantainmat.color = new Color32(10,10,10,255);
  }
  else if(itemid == 25)
  {
   zantainmat.color = new Color32(255,236,86,255);
  }
  // outer rim colors
  else if(itemid == 26)
  {
   zantaout.color = new Color32(180,180,180,255);
  }
  else if(itemid == 27)
  {
   zantaout.color = new Color32(25,25,25,255);
  }
  else if(itemid == 28)
  {
   zantaout.color = new Color32(255,236,86,255);
  }
  // tires
  else if(itemid == 29)
  {
   // Buying a thin tire also fits it. From stock-both (0) it switches that end to thin; if the
   // other end is already thin (3, for the front tire) it moves to thin-both (1). In any other
   // state only the ownership flag changes.
   tire1buy = 1;
   if(tiresint == 0)
   {
    tiresint = 2;
    bikechanges();
   }
   else if(tiresint == 3)
   {
    tiresint = 1;
   }
  }
  else if(itemid == 30)
  {
   tire2buy = 1;
   if(tiresint == 0)
   {
    tiresint = 3;
    bikechanges();
   }
   else if(tiresint == 2)
   {
    tiresint = 1;
   }
  }
  // diskos plaka
  else if(itemid == 31)
  {
   diskoplaka1buy = 1;
   diskoplakaint = 1;
  }
  else if(itemid == 32)
  {
   diskoplaka2buy = 1;
   diskoplakaint = 2;
  }
  else if(itemid == 33)
  {
   diskoplaka3buy = 1;
   diskoplakaint = 3;
  }
  else if(itemid == 34)
  {
   diskoplaka4buy = 1;
   diskoplakaint = 4;
  }
  else if(itemid == 35)
  {
   diskoplaka5buy = 1;
   diskoplakaint = 5;
  }
  // front lights dimmer
  else if(itemid == 36)
  {
   // Front light color items have no ownership flag either. They set lightsint and rely on the
   // bikechanges call after the purchase to apply the preset tint.
   lightsint = 1;
  }
  else if(itemid == 37)
  {
   lightsint = 2;
  }
  else if(itemid == 38)
  {
   lightsint = 3;
   lightscolor.b = 0;
  }
 }
 
 /// <summary>
 /// Order matters. bikechange spawns the bike and disables the other slots, search then looks up
 /// parts by name among the active objects, and bikechanges can only touch those parts once search
 /// has stored them.
 /// </summary>
 public virtual void Start () 
 {
 // Picks quality level 6 from the project's quality list. The false argument skips expensive
 // changes such as switching anti-aliasing.
 QualitySettings.SetQualityLevel(6,false);
 bikechange();
 search();
 bikechanges();
 }

 /// <summary>
 /// Called from Update. It turns the camera toward rotateto by at most rotatespeed × deltaTime
 /// radians per frame, with no change of vector length (magnitude delta 0), then walks it via
 /// WalkingCamera. Once aligned, further calls just hold the pose.
 /// </summary>
 public virtual void RotateCamera () 
 {
 if(rotate)
 {
 Vector3 targetDir = rotateto.position - transform.position;
 float step = rotatespeed * Time.deltaTime;
 Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, step, 0);
 transform.rotation = Quaternion.LookRotation(newDir);
 WalkingCamera();
 }
 }

 public virtual void WalkingCamera () 
 {
 // Moves at most walkingspeed × deltaTime units per frame toward rotateto minus the walking
 // offsets, and stops exactly on the destination instead of overshooting.
 float step = walkingspeed * Time.deltaTime;
 transform.position = Vector3.MoveTowards(transform.position, new Vector3(rotateto.position.x - walkingx, rotateto.position.y - walkingy, rotateto.position.z - walkingz), step);
 }

 /// <summary>
 /// Sets the stock gearbox layout, HP and CC for biketype, then caches the scene objects that
 /// resetvisibility and bikechanges use. GameObject.Find returns only active objects, and null when
 /// none matches. So the bike must already be spawned and its slot active, and a null psalidiobj
 /// fails at the MeshFilter lookup.
 /// </summary>
 public virtual void search () 
 {
 if(biketype == 0)
 {
  // Stock figures per type: 0 is 4 HP/50 CC and 1 is 5/80, both with layout 1. Type 2 is 12.5/135
  // with layout 2, and type 3 is 12.5/125 with layout 3. Other types keep the previous values.
  bikegearbox = 1;
  bikedefaulthp = 4;
  bikedefaultcc = 50;
 }
 else if(biketype == 1)
 {
  bikegearbox = 1;
  bikedefaulthp = 5;
  bikedefaultcc = 80;
 }
 else if(biketype == 2)
 {
  bikegearbox = 2;
  bikedefaulthp = 12.5f;
  bikedefaultcc = 135;
 }
 else if(biketype == 3)
 {
  bikegearbox = 3;
  bikedefaulthp = 12.5f;
  bikedefaultcc = 125;
 }
 bikebody = GameObject.Find("bikebody");
 bikewheels = GameObject.Find("bikewheels");
 tire1_f = GameObject.Find("wheel_front");
 tire1_b = GameObject.Find("wheel_rear");
 tire2_f = GameObject.Find("wheel2_front");
 tire2_b = GameObject.Find("wheel2_rear");
 psalidi = GameObject.Find("psalidi");
 psalidiobj = GameObject.Find("psalidiobj");
 psalidi2 = GameObject.Find("psalidi2");
 psalididefmesh1 = ((MeshFilter)psalidiobj.GetComponent(typeof(MeshFilter))).mesh;
 extra1 = GameObject.Find("extra1");
 extra2 = GameObject.Find("extra2");
 exhustdef = GameObject.Find("eksatmisi");
 exhust1 = GameObject.Find("eksatmisi1");
 exhust2 = GameObject.Find("eksatmisi2");
 exhust3 = GameObject.Find("eksatmisi3");
 exhust4 = GameObject.Find("eksatmisi4");
 soustaextra1 = GameObject.Find("soustaextra1");
 soustaextra2 = GameObject.Find("soustaextra2");
 }

 /// <summary>
 /// Makes every switchable part visible again and puts back psalidiobj's default mesh. It ignores
 /// the stored selections, so a later bikechanges call is needed to hide parts again to match them.
 /// </summary>
 public virtual void resetvisibility () 
 {
 exhustdef.SetActive(true);
 exhust1.SetActive(true);
 exhust2.SetActive(true);
 exhust3.SetActive(true);
 exhust4.SetActive(true);
 tire1_f.SetActive(true);
 tire1_b.SetActive(true);
 tire2_f.SetActive(true);
 tire2_b.SetActive(true);
 extra1.SetActive(true);
 extra2.SetActive(true);
 psalidi2.SetActive(true);
 ((MeshFilter)psalidiobj.GetComponent(typeof(MeshFilter))).mesh = psalididefmesh1;
 soustaextra1.SetActive(true);
 soustaextra2.SetActive(true);
 }

 /// <summary>
 /// Shows only the slot named by bikeslot, empties the other four and spawns the biketype prefab
 /// under the shown slot. Object.Destroy takes effect at the end of the frame, but the emptied
 /// slots are already inactive by then, so a search in the same frame cannot find their old parts
 /// by name. The shown slot's own children stay in place.
 /// </summary>
 public virtual void bikechange () 
 {
 if(bikeslot == 1)
 {
  bikeslotselected = bikeslot1;
  foreach( Transform child in bikeslot2.transform)
  {
  UnityEngine.Object.Destroy(child.gameObject);
  }
  foreach( Transform child in bikeslot3.transform)
  {
  UnityEngine.Object.Destroy(child.gameObject);
  }
  foreach( Transform child in bikeslot4.transform)
  {
  UnityEngine.Object.Destroy(child.gameObject);
  }
  foreach( Transform child in bikeslot5.transform)
  {
  UnityEngine.Object.Destroy(child.gameObject);
  }
  bikeslot1.SetActive(true);
  bikeslot2.SetActive(false);
  bikeslot3.SetActive(false);
  bikeslot4.SetActive(false);
  bikeslot5.SetActive(false);
 }
 else if(bikeslot == 2)
 {
  bikeslotselected = bikeslot2;
  foreach( Transform child in bikeslot1.transform)
  {
  UnityEngine.Object.Destroy(child.gameObject);
  }
  foreach( Transform child in bikeslot3.transform)
  {
  UnityEngine.Object.Destroy(child.gameObject);
  }
  foreach( Transform child in bikeslot4.transform)
  {
  UnityEngine.Object.Destroy(child.gameObject);
  }
  foreach( Transform child in bikeslot5.transform)
  {
  UnityEngine.Object.Destroy(child.gameObject);
  }
  bikeslot1.SetActive(false);
  bikeslot2.SetActive(true);
  bikeslot3.SetActive(false);
  bikeslot4.SetActive(false);
  bikeslot5.SetActive(false);
 }
 else if(bikeslot == 3)
 {
  bikeslotselected = bikeslot3;
  foreach( Transform child in bikeslot1.transform)
  {
  UnityEngine.Object.Destroy(child.gameObject);
  }
  foreach( Transform child in bikeslot2.transform)
  {
  UnityEngine.Object.Destroy(child.gameObject);
  }
  foreach( Transform child in bikeslot4.transform)
  {
  UnityEngine.Object.Destroy(child.gameObject);
  }
  foreach( Transform child in bikeslot5.transform)
  {
  UnityEngine.Object.Destroy(child.gameObject);
  }
  bikeslot1.SetActive(false);
  bikeslot2.SetActive(false);
  bikeslot3.SetActive(true);
  bikeslot4.SetActive(false);
  bikeslot5.SetActive(false);
 }
 else if(bikeslot == 4)
 {
  bikeslotselected = bikeslot4;
  foreach( Transform child in bikeslot1.transform)
  {
  UnityEngine.Object.Destroy(child.gameObject);
  }
  foreach( Transform child in bikeslot2.transform)
  {
  UnityEngine.Object.Destroy(child.gameObject);
  }
  foreach( Transform child in bikeslot3.transform)
  {
  UnityEngine.Object.Destroy(child.gameObject);
  }
  foreach( Transform child in bikeslot5.transform)
  {
  UnityEngine.Object.Destroy(child.gameObject);
  }
  bikeslot1.SetActive(false);
  bikeslot2.SetActive(false);
  bikeslot3.SetActive(false);
  bikeslot4.SetActive(true);
  bikeslot5.SetActive(false);
 }
 else if(bikeslot == 5)
 {
  bikeslotselected = bikeslot5;
  foreach( Transform child in bikeslot1.transform)
  {
  UnityEngine.Object.Destroy(child.gameObject);
  }
  foreach( Transform child in bikeslot2.transform)
  {
  UnityEngine.Object.Destroy(child.gameObject);
  }
  foreach( Transform child in bikeslot3.transform)
  {
  UnityEngine.Object.Destroy(child.gameObject);
  }
  foreach( Transform child in bikeslot4.transform)
  {
  UnityEngine.Object.Destroy(child.gameObject);
  }
  bikeslot1.SetActive(false);
  bikeslot2.SetActive(false);
  bikeslot3.SetActive(false);
  bikeslot4.SetActive(false);
  bikeslot5.SetActive(true);
 }

 // Each prefab is instantiated at the slot's pose and then parented to it, so it keeps that world
 // pose under the slot.
 if(biketype == 0)
 {
  GameObject child0ref = (GameObject)Instantiate(biketype0pref, bikeslotselected.transform.position, bikeslotselected.transform.rotation);
  child0ref.transform.parent = bikeslotselected.transform;
 }
 else if(biketype == 1)
 {
  GameObject child1ref = (GameObject)Instantiate(biketype1pref, bikeslotselected.transform.position, bikeslotselected.transform.rotation);
  child1ref.transform.parent = bikeslotselected.transform;
 }
 else if(biketype == 2)
 {
  GameObject child2ref = (GameObject)Instantiate(biketype2pref, bikeslotselected.transform.position, bikeslotselected.transform.rotation);
  child2ref.transform.parent = bikeslotselected.transform;
 }
 else if(biketype == 3)
 {
  GameObject child3ref = (GameObject)Instantiate(biketype3pref, bikeslotselected.transform.position, bikeslotselected.transform.rotation);
  child3ref.transform.parent = bikeslotselected.transform;
 }
 }

 /// <summary>
 /// Pushes every stored selection onto the scene. It applies the pending custom color first, then
 /// psalidi position, rim texture, tires, extras, exhaust, brake disc, front and rear lights, rim
 /// ring texture, handle texture and secondary carbon, then engine, suspension and gearbox, and
 /// finally the HP and CC totals. A value outside a section's range matches no branch and leaves
 /// that part as it was.
 /// </summary>
 public virtual void bikechanges () 
 {
 // Applies slider colors only while customcolorid names a target; the Apply button clears it
 // afterwards. This step runs before the light sections, so lightsint 7 picks up the slider color
 // written to lightscolor in the same call.
 if(customcolorid == 2)
 {
  lightscolor.r = (byte)colorsliderr;
  lightscolor.g = (byte)colorsliderg;
  lightscolor.b = (byte)colorsliderb;
 }
 else if(customcolorid == 3)
 {
  backlightscolor.r = (byte)colorsliderr;
  backlightscolor.g = (byte)colorsliderg;
  backlightscolor.b = (byte)colorsliderb;
 }
 else if(customcolorid == 4)
 {
  zantainmat.color = new Color32((byte)colorsliderr,(byte)colorsliderg,(byte)colorsliderb,255);
 }
 else if(customcolorid == 5)
 {
  zantaout.color = new Color32((byte)colorsliderr,(byte)colorsliderg,(byte)colorsliderb,255);
 }
 else if(customcolorid == 6)
 {
  bikecolormain.color = new Color32((byte)colorsliderr,(byte)colorsliderg,(byte)colorsliderb,255);
 }
 else if(customcolorid == 7) // metal pearl
 {
  // Id 7 writes the specular color instead of the base color. That specular color is what
  // checkcolortype reads to tell stock graphite from pearl.
  bikecolormain.SetColor("_SpecColor" , new Color32((byte)colorsliderr,(byte)colorsliderg,(byte)colorsliderb,255));
 }
 else if(customcolorid == 8)
 {
  bikecolormetal.color = new Color32((byte)colorsliderr,(byte)colorsliderg,(byte)colorsliderb,255);
 }
 else if(customcolorid == 9)
 {
  // Id 9 also clears the carbon flag before the carbon section below, so the custom secondary
  // color shows untextured.
  bikecolor2.color = new Color32((byte)colorsliderr,(byte)colorsliderg,(byte)colorsliderb,255);
  bikecolor2.mainTexture = null;
  bikecolor2carbonint = 0;
 }
 //
 // inner rims pos
 float psalidiapos; 
 // Only the X of psalidi's local position changes, by 0.4 per step. Choosing 0 also hides psalidi2
 // and shows both soustaextra parts. Choices 1 and 2 hide those parts and leave psalidi2 as the
 // psalidi buttons set it.
 if(psalidiaint == 0)
 {
 psalidiapos = 0;
 Vector3 mypos = psalidi.transform.localPosition;
 mypos.x = psalidiapos;
 psalidi.transform.localPosition = mypos;
 psalidi2.SetActive(false);
 soustaextra1.SetActive(true);
 soustaextra2.SetActive(true);
 }
 else if(psalidiaint == 1)
 {
 soustaextra1.SetActive(false);
 soustaextra2.SetActive(false);
 psalidiapos = 0.4f;
 Vector3 mypos = psalidi.transform.localPosition;
 mypos.x = psalidiapos;
 psalidi.transform.localPosition = mypos;
 }
 else if(psalidiaint == 2)
 {
 soustaextra1.SetActive(false);
 soustaextra2.SetActive(false);
 psalidiapos = 0.8f;
 Vector3 mypos = psalidi.transform.localPosition;
 mypos.x = psalidiapos;
 psalidi.transform.localPosition = mypos;
 }
 //
 // inner rims texture set
 if(rimint == 0)
 {
  // rimint 0 to 6 map directly to rim0 to rim6 on the shared rim material.
  rimmat.mainTexture = rim0;
 }
 else if(rimint == 1)
 {
  rimmat.mainTexture = rim1;
 }
 else if(rimint == 2)
 {
  rimmat.mainTexture = rim2;
 }
 else if(rimint == 3)
 {
  rimmat.mainTexture = rim3;
 }
 else if(rimint == 4)
 {
  rimmat.mainTexture = rim4;
 }
 else if(rimint == 5)
 {
  rimmat.mainTexture = rim5;
 }
 else if(rimint == 6)
 {
  rimmat.mainTexture = rim6;
 }
 
 // Each tire state shows exactly one of the two tire models at each end; state 2, for example,
 // shows wheel2_front and wheel_rear.
 if(tiresint == 0)
 {
  tire1_f.SetActive(true);
  tire1_b.SetActive(true);
  tire2_f.SetActive(false);
  tire2_b.SetActive(false);
 }
 else if(tiresint == 1)
 {
  tire1_f.SetActive(false);
  tire1_b.SetActive(false);
  tire2_f.SetActive(true);
  tire2_b.SetActive(true);
 }
 else if(tiresint == 2)
 {
  tire1_f.SetActive(false);
  tire1_b.SetActive(true);
  tire2_f.SetActive(true);
  tire2_b.SetActive(false);
 }
 else if(tiresint == 3)
 {
  tire1_f.SetActive(true);
  tire1_b.SetActive(false);
  tire2_f.SetActive(false);
  tire2_b.SetActive(true);
 }
 //
 // extra soustes visibility
 if(extraint == 0)
 {
  // The two bits of extraint map to the two objects: 1 hides extra1, 2 hides extra2 and 3 hides
  // both.
  extra1.SetActive(true);
  extra2.SetActive(true);
 }
 else if(extraint == 1)
 {
  extra1.SetActive(false);
  extra2.SetActive(true);
 }
 else if(extraint == 2)
 {
  extra1.SetActive(true);
  extra2.SetActive(false);
 }
 else if(extraint == 3)
 {
  extra1.SetActive(false);
  extra2.SetActive(false);
 }
 
 //
 // exhust setup 
 if(exhustint == 0)
 {
  // Exactly one exhaust model is visible per state. exhusthp carries its bonus into bikehp: 0,
  // 1.3, 2, 4.5 and 5 HP for states 0 to 4.
  exhustdef.SetActive(true);
  exhust1.SetActive(false);
  exhust2.SetActive(false);
  exhust3.SetActive(false);
  exhust4.SetActive(false);
  exhusthp = 0;
 }
 else if(exhustint == 1)
 {
  exhustdef.SetActive(false);
  exhust1.SetActive(true);
  exhust2.SetActive(false);
  exhust3.SetActive(false);
  exhust4.SetActive(false);
  exhusthp = 1.3f;
 }
 else if(exhustint == 2)
 {
  exhustdef.SetActive(false);
  exhust1.SetActive(false);
  exhust2.SetActive(true);
  exhust3.SetActive(false);
  exhust4.SetActive(false);
  exhusthp = 2.0f;
 }
 else if(exhustint == 3)
 {
  exhustdef.SetActive(false);
  exhust1.SetActive(false);
  exhust2.SetActive(false);
  exhust3.SetActive(true);
  exhust4.SetActive(false);
  exhusthp = 4.5f;
 }
 else if(exhustint == 4)
 {
  exhustdef.SetActive(false);
  exhust1.SetActive(false);
  exhust2.SetActive(false);
  exhust3.SetActive(false);
  exhust4.SetActive(true);
  exhusthp = 5f;
 }
 
 // The brake disc textures are offset by one: diskoplakaint 0 uses diskoplaka1 and 5 uses
 // diskoplaka6.
 if(diskoplakaint == 0)
 {
  diskoplakamat.mainTexture = diskoplaka1;
 }
 else if(diskoplakaint == 1)
 {
  diskoplakamat.mainTexture = diskoplaka2;
 }
 else if(diskoplakaint == 2)
 {
  diskoplakamat.mainTexture = diskoplaka3;
 }
 else if(diskoplakaint == 3)
 {
  diskoplakamat.mainTexture = diskoplaka4;
 }
 else if(diskoplakaint == 4)
 {
  diskoplakamat.mainTexture = diskoplaka5;
 }
 else if(diskoplakaint == 5)
 {
  diskoplakamat.mainTexture = diskoplaka6;
 }
 
 // Stock lights restore the default textures and a white tint. Every other state uses the
 // colorable textures (lightcolorx for two materials, lightcolorz for the third) plus a tint.
 // States 1 to 6 overwrite lightscolor with a preset, 2 giving (180,25,25) for example, so a
 // custom color is lost once a preset is picked.
 if(lightsint == 0) // stock lights
 {
  lightmaterialx.mainTexture = lightdefx;
  lightmaterialc.mainTexture = lightdefc;
  lightmaterialz.mainTexture = lightdefz;
  lightscolor.r = 255;
  lightscolor.g = 255;
  lightscolor.b = 255;
  lightmaterialx.color = lightscolor;
  lightmaterialc.color = lightscolor;
  lightmaterialz.color = lightscolor;
 }
 else if(lightsint == 1) // black 
 {
  lightmaterialx.mainTexture = lightcolorx;
  lightmaterialc.mainTexture = lightcolorx;
  lightmaterialz.mainTexture = lightcolorz;
  lightscolor.r = 4;
  lightscolor.g = 4;
  lightscolor.b = 4;
  lightmaterialx.color = lightscolor;
  lightmaterialc.color = lightscolor;
  lightmaterialz.color = lightscolor;
 }
 else if(lightsint == 2) // red
 {
  lightmaterialx.mainTexture = lightcolorx;
  lightmaterialc.mainTexture = lightcolorx;
  lightmaterialz.mainTexture = lightcolorz;
  lightscolor.r = 180;
  lightscolor.g = 25;
  lightscolor.b = 25;
  lightmaterialx.color = lightscolor;
  lightmaterialc.color = lightscolor;
  lightmaterialz.color = lightscolor;
 }
 else if(lightsint == 3) // blue
 {
  lightmaterialx.mainTexture = lightcolorx;
  lightmaterialc.mainTexture = lightcolorx;
  lightmaterialz.mainTexture = lightcolorz;
  lightscolor.r = 25;
  lightscolor.g = 39;
  lightscolor.b = 180;
  lightmaterialx.color = lightscolor;
  lightmaterialc.color = lightscolor;
  lightmaterialz.color = lightscolor;
 }
 else if(lightsint == 4) // green
 {
  lightmaterialx.mainTexture = lightcolorx;
  lightmaterialc.mainTexture = lightcolorx;
  lightmaterialz.mainTexture = lightcolorz;
  lightscolor.r = 25;
  lightscolor.g = 180;
  lightscolor.b = 65;
  lightmaterialx.color = lightscolor;
  lightmaterialc.color = lightscolor;
  lightmaterialz.color = lightscolor;
 }
 else if(lightsint == 5) // yellow
 {
  lightmaterialx.mainTexture = lightcolorx;
  lightmaterialc.mainTexture = lightcolorx;
  lightmaterialz.mainTexture = lightcolorz;
  lightscolor.r = 171;
  lightscolor.g = 180;
  lightscolor.b = 25;
  lightmaterialx.color = lightscolor;
  lightmaterialc.color = lightscolor;
  lightmaterialz.color = lightscolor;
 }
 else if(lightsint == 6) // carbon
 {
  lightmaterialx.mainTexture = lightcolorx;
  lightmaterialc.mainTexture = lightcolorx;
  lightmaterialz.mainTexture = lightcolorz;
  lightscolor.r = 58;
  lightscolor.g = 58;
  lightscolor.b = 58;
  lightmaterialx.color = lightscolor;
  lightmaterialc.color = lightscolor;
  lightmaterialz.color = lightscolor;
 }
 else if(lightsint == 7) // custom
 {
  lightmaterialx.mainTexture = lightcolorx;
  lightmaterialc.mainTexture = lightcolorx;
  lightmaterialz.mainTexture = lightcolorz;
  lightmaterialx.color = lightscolor;
  lightmaterialc.color = lightscolor;
  lightmaterialz.color = lightscolor;
 }
 
 // The rear lights follow the same scheme, with one colorable texture for all three materials and
 // backlightscolor as the tint. State 7 keeps the custom tint from editor id 3.
 if(backlightsint == 0) // stock lights
 {
  backlightmaterialx.mainTexture = backlightdefx;
  backlightmaterialc.mainTexture = backlightdefc;
  backlightmaterialz.mainTexture = backlightdefz;
  backlightscolor.r = 255;
  backlightscolor.g = 255;
  backlightscolor.b = 255;
  backlightmaterialx.color = backlightscolor;
  backlightmaterialc.color = backlightscolor;
  backlightmaterialz.color = backlightscolor;
 }
 else if(backlightsint == 1) // black 
 {
  backlightmaterialx.mainTexture = backlightcolort;
  backlightmaterialc.mainTexture = backlightcolort;
  backlightmaterialz.mainTexture = backlightcolort;
  backlightscolor.r = 4;
  backlightscolor.g = 4;
  backlightscolor.b = 4;
  backlightmaterialx.color = backlightscolor;
  backlightmaterialc.color = backlightscolor;
  backlightmaterialz.color = backlightscolor;
 }
 else if(backlightsint == 2) // red
 {
  backlightmaterialx.mainTexture = backlightcolort;
  backlightmaterialc.mainTexture = backlightcolort;
  backlightmaterialz.mainTexture = backlightcolort;
  backlightscolor.r = 180;
  backlightscolor.g = 25;
  backlightscolor.b = 25;
  backlightmaterialx.color = backlightscolor;
  backlightmaterialc.color = backlightscolor;
  backlightmaterialz.color = backlightscolor;
 }
 else if(backlightsint == 3) // blue
 {
  backlightmaterialx.mainTexture = backlightcolort;
  backlightmaterialc.mainTexture = backlightcolort;
  backlightmaterialz.mainTexture = backlightcolort;
  backlightscolor.r = 25;
  backlightscolor.g = 39;
  backlightscolor.b = 180;
  backlightmaterialx.color = backlightscolor;
  backlightmaterialc.color = backlightscolor;
  backlightmaterialz.color = backlightscolor;
 }
 else if(backlightsint == 4) // green
 {
  backlightmaterialx.mainTexture = backlightcolort;
  backlightmaterialc.mainTexture = backlightcolort;
  backlightmaterialz.mainTexture = backlightcolort;
  backlightscolor.r = 25;
  backlightscolor.g = 180;
  backlightscolor.b = 65;
  backlightmaterialx.color = backlightscolor;
  backlightmaterialc.color = backlightscolor;
  backlightmaterialz.color = backlightscolor;
 }
 else if(backlightsint == 5) // yellow
 {
  backlightmaterialx.mainTexture = backlightcolort;
  backlightmaterialc.mainTexture = backlightcolort;
  backlightmaterialz.mainTexture = backlightcolort;
  backlightscolor.r = 171;
  backlightscolor.g = 180;
  backlightscolor.b = 25;
  backlightmaterialx.color = backlightscolor;
  backlightmaterialc.color = backlightscolor;
  backlightmaterialz.color = backlightscolor;
 }
 else if(backlightsint == 6) // carbon
 {
  backlightmaterialx.mainTexture = backlightcolort;
  backlightmaterialc.mainTexture = backlightcolort;
  backlightmaterialz.mainTexture = backlightcolort;
  backlightscolor.r = 58;
  backlightscolor.g = 58;
  backlightscolor.b = 58;
  backlightmaterialx.color = backlightscolor;
  backlightmaterialc.color = backlightscolor;
  backlightmaterialz.color = backlightscolor;
 }
 else if(backlightsint == 7) // custom
 {
  backlightmaterialx.mainTexture = backlightcolort;
  backlightmaterialc.mainTexture = backlightcolort;
  backlightmaterialz.mainTexture = backlightcolort;
  backlightmaterialx.color = backlightscolor;
  backlightmaterialc.color = backlightscolor;
  backlightmaterialz.color = backlightscolor;
 }
 
 //
 // inner rim texture style
 if(rimringtextureint == 0)
 {
 // rimringtextureint 0 and 1 choose the ring texture of the outer rim material.
 zantaout.mainTexture = rimringt1;
 }
 else if(rimringtextureint == 1)
 {
 zantaout.mainTexture = rimringt2;
 }
 //
 // handle texture colors
 if(handlecolorint == 0) 
 {
  // handlecolorint 0 to 8 map to handletexture1 to handletexture9.
  handlemat.mainTexture = handletexture1;
 }
 else if(handlecolorint == 1) 
 {
  handlemat.mainTexture = handletexture2;
 }
 else if(handlecolorint == 2) 
 {
  handlemat.mainTexture = handletexture3;
 }
 else if(handlecolorint == 3) 
 {
  handlemat.mainTexture = handletexture4;
 }
 else if(handlecolorint == 4) 
 {
  handlemat.mainTexture = handletexture5;
 }
 else if(handlecolorint == 5) 
 {
  handlemat.mainTexture = handletexture6;
 }
 else if(handlecolorint == 6) 
 {
  handlemat.mainTexture = handletexture7;
 }
 else if(handlecolorint == 7) 
 {
  handlemat.mainTexture = handletexture8;
 }
 else if(handlecolorint == 8) 
 {
  handlemat.mainTexture = handletexture9;
 }
 //
 // main color type
 if(bikecolor2carbonint == 0)
 {
 bikecolor2.mainTexture = null;
 }
 else if(bikecolor2carbonint == 1)
 {
 bikecolor2.mainTexture = carbontexture;
 }
 
 // Engine packs add HP and CC on top of the stock figures: 2.5/30, 5/70 and 7.5/100 for packs 1 to
 // 3.
 if(engineint == 0)
 {
  enginehp = 0;
  enginecc = 0;
 }
 else if(engineint == 1)
 {
  enginehp = 2.5f;
  enginecc = 30;
 }
 else if(engineint == 2)
 {
  enginehp = 5;
  enginecc = 70;
 }
 else if(engineint == 3)
 {
  enginehp = 7.5f;
  enginecc = 100;
 }
 
 // Sets the target height that suspensionmoveanim eases toward. Custom (4) leaves bsuspension as
 // the slider last set it and only turns on the custom slider.
 if(suspensionint == 0)
 {
  bsuspension = 0;
 }
 else if(suspensionint == 1)
 {
  bsuspension = - 0.12f;
 }
 else if(suspensionint == 2)
 {
  bsuspension = - 0.16f;
 }
 else if(suspensionint == 3)
 {
  bsuspension = - 0.21f;
 }
 else if(suspensionint == 4)
 {
  shopcustomsusp = 1;
 }
 
 // For the small types 0 and 1, the gearbox choice also forces the layout: packs 0 to 2 keep three
 // gears and pack 3 switches to four. Layout 2 then gets preset gear values (stock is 16, 30, 40,
 // 80), while layouts 1 and 3 are zeroed. Custom (4) leaves the gears for the sliders and turns
 // those sliders on.
 if(gearboxint == 0)
 {
  if(biketype == 0 || biketype == 1)
  {
  bikegearbox = 1;
  }
  if(bikegearbox == 1)
  {
  bikegear1 = 0;
  bikegear2 = 0;
  bikegear3 = 0;
  }
  else if(bikegearbox == 2)
  {
  bikegear1 = 16f;
  bikegear2 = 30f;
  bikegear3 = 40f;
  bikegear4 = 80f;
  }
  else if(bikegearbox == 3)
  {
  bikegear1 = 0;
  bikegear2 = 0;
  bikegear3 = 0;
  bikegear4 = 0;
  bikegear5 = 0;
  bikegear6= 0;
  }
 }
 else if(gearboxint == 1)
 {
  if(biketype == 0 || biketype == 1)
  {
  bikegearbox = 1;
  }
  if(bikegearbox == 1)
  {
  bikegear1 = 0;
  bikegear2 = 0;
  bikegear3 = 0;
  }
  else if(bikegearbox == 2)
  {
  bikegear1 = 14;
  bikegear2 = 27f;
  bikegear3 = 36f;
  bikegear4 = 60f;
  }
  else if(bikegearbox == 3)
  {
  bikegear1 = 0;
  bikegear2 = 0;
  bikegear3 = 0;
  bikegear4 = 0;
  bikegear5 = 0;
  bikegear6= 0;
  }
 }
 else if(gearboxint == 2)
 {
  if(biketype == 0 || biketype == 1)
  {
  bikegearbox = 1;
  }
  if(bikegearbox == 1)
  {
  bikegear1 = 0;
  bikegear2 = 0;
  bikegear3 = 0;
  }
  else if(bikegearbox == 2)
  {
  bikegear1 = 15;
  bikegear2 = 27;
  bikegear3 = 40;
  bikegear4 = 70;
  }
  else if(bikegearbox == 3)
  {
  bikegear1 = 0;
  bikegear2 = 0;
  bikegear3 = 0;
  bikegear4 = 0;
  bikegear5 = 0;
  bikegear6= 0;
  }
 }
 else if(gearboxint == 3)
 {
  if(biketype == 0 || biketype == 1)
  {
  bikegearbox = 2;
  }
  if(bikegearbox == 1)
  {
  bikegear1 = 0;
  bikegear2 = 0;
  bikegear3 = 0;
  }
  else if(bikegearbox == 2)
  {
  bikegear1 = 12;
  bikegear2 = 20;
  bikegear3 = 30;
  bikegear4 = 40;
  }
  else if(bikegearbox == 3)
  {
  bikegear1 = 0;
  bikegear2 = 0;
  bikegear3 = 0;
  bikegear4 = 0;
  bikegear5 = 0;
  bikegear6= 0;
  }
 }
 else if(gearboxint == 4)
 {
  shopcustomgear = 1;
 }
 //
 // bike hp and cc
 bikehp = bikedefaulthp + enginehp + exhusthp;
 // Worked example: biketype 2 (12.5 HP, 135 CC) with engine pack 2 (5 HP, 70 CC) and exhaust 3
 // (4.5 HP) gives 22 HP and 205 CC.
 bikecc = bikedefaultcc + enginecc;
 }

 /// <summary>
 /// Called every Update and after Apply. It reads back the shininess the paint buttons set and
 /// compares it exactly with the same literals, so any other value leaves colortype unchanged. The
 /// specular check compares against graphite converted from Color32 to Color.
 /// </summary>
 public virtual void checkcolortype () 
 {
 if(bikecolormain.GetFloat("_Shininess") == 0.04968225f)
 {
 colortype = 1;
 }
 else if(bikecolormain.GetFloat("_Shininess") == 0.001f) // chrome
 {
 colortype = 3;
 }
 else if(bikecolormain.GetFloat("_Shininess") == 1)
 {
 colortype = 2;
 }
 if(bikecolormain.GetColor("_SpecColor") == new Color32(50,50,50,255))
 {
 colorptype = 1;
 }
 else
 {
 colorptype = 2;
 }
 }
 /// <summary>
 /// H toggles screenshot mode on key-down only, so holding the key does not flip it every frame.
 /// </summary>
 public virtual void debugshortcut () 
 {
  if(Input.GetKeyDown(KeyCode.H))
  {
   if(screenshot == false)
   {
    screenshot = true;
   }
   else
   {
    screenshot = false;
   }
  }
 }
 /// <summary>
 /// Each frame it runs the color check, the H shortcut and the camera move, then picks the strip
 /// width for the current menu and the exhaust icon set for the bike type.
 /// </summary>
 public virtual void Update () 
 {
 checkcolortype();
 debugshortcut();
 RotateCamera();
 // Each width is the end of the menu's last button: menu 13 ends at 2400+120 = 2520 and menu 61 at
 // 1200+120 = 1320. Menus 14 and 15 have no buttons but still get 600. Unlisted menus keep the
 // previous width.
 if(scrollmenu == 1)
 {
  maxscrollwidth = 1680;
 }
 else if(scrollmenu == 2)
 {
  maxscrollwidth = 600;
 }
 else if(scrollmenu == 3)
 {
  maxscrollwidth = 720;
 }
 else if(scrollmenu == 4)
 {
  maxscrollwidth = 720;
 }
 else if(scrollmenu == 5)
 {
  maxscrollwidth = 720;
 }
 else if(scrollmenu == 6)
 {
  maxscrollwidth = 1080;
 }
 else if(scrollmenu == 7)
 {
  maxscrollwidth = 600;
 }
 else if(scrollmenu == 8)
 {
  maxscrollwidth = 840;
 }
 else if(scrollmenu == 9)
 {
  maxscrollwidth = 2040;
 }
 else if(scrollmenu == 10)
 {
  maxscrollwidth = 1200;
 }
 else if(scrollmenu == 11)
 {
  maxscrollwidth = 600;
 }
 else if(scrollmenu == 12)
 {
  maxscrollwidth = 480;
 }
 else if(scrollmenu == 13)
 {
  maxscrollwidth = 2520;
 }
 else if(scrollmenu == 14)
 {
  maxscrollwidth = 600;
 }
 else if(scrollmenu == 15)
 {
  maxscrollwidth = 600;
 }
 else if(scrollmenu == 61)
 {
  maxscrollwidth = 1320;
 }
 //
 // exhust bike type
 if(biketype == 1 || biketype == 0)
 {
  // Copies the icon set for the bike type into the five exhaust button textures. Types 0 and 1
  // share one set, type 2 uses another, and type 3 keeps whatever was last assigned.
  scrollmenuexhust1 = scrollmenuexhust1type1;
  scrollmenuexhust2 = scrollmenuexhust2type1;
  scrollmenuexhust3 = scrollmenuexhust3type1;
  scrollmenuexhust4 = scrollmenuexhust4type1;
  scrollmenuexhust5 = scrollmenuexhust5type1;
 }
 else if(biketype == 2)
 {
  scrollmenuexhust1 = scrollmenuexhust1type2;
  scrollmenuexhust2 = scrollmenuexhust2type2;
  scrollmenuexhust3 = scrollmenuexhust3type2;
  scrollmenuexhust4 = scrollmenuexhust4type2;
  scrollmenuexhust5 = scrollmenuexhust5type2;
 }
 }
 /// <summary>
 /// Immediate-mode GUI: Unity calls this for each GUI event, and every button below both draws
 /// itself and reports a click on the event where it was pressed. The dialog and the menus are
 /// exclusive: while store is true, only the dialog is drawn.
 /// </summary>
 public virtual void OnGUI () 
 {
 GUI.skin = UISKIN;
 // Scale from the 800x450 design space to the screen; a 1600x900 screen gives rx = ry = 2. Other
 // aspect ratios stretch the layout unevenly.
 float rx = Screen.width / native_width;
 float ry = Screen.height / native_height;
 GUI.matrix = Matrix4x4.TRS (new Vector3 (0 , 0, 0) , Quaternion.identity , new Vector3 (rx , ry, 1));
 if(screenshot)
 {
 }
 else
 {
  if(store)
  {
   GUI.DrawTexture(new Rect(149, 107, 504, 236), buystorebackground);
   GUI.Label(new Rect(400, 115, 100, 40), itemdescription,GUI.skin.GetStyle("itemdescription1"));
   GUI.Label(new Rect(400, 201, 100, 40), itemdescription2,GUI.skin.GetStyle("itemdescription2"));
   GUI.Label(new Rect(400, 225, 100, 40), itemdescription3,GUI.skin.GetStyle("itemdescription2"));
   GUI.Label(new Rect(400, 255, 100, 40), "Cash:" + money + "$",GUI.skin.GetStyle("itemdescription2"));
   GUI.Label(new Rect(400, 174, 100, 40), "Are you sure you want to buy it?",GUI.skin.GetStyle("itemdescription2"));
   GUI.Label(new Rect(400, 260, 100, 40), itemcost + "$",GUI.skin.GetStyle("itemdescription1"));
   // Swaps the Buy button's texture to show whether the player can afford the item.
   if(money < itemcost)
   {
    buystorebuy = buystorebuyoff;
   }
   else if(money >= itemcost)
   {
    buystorebuy = buystorebuyon;
   }
   if(GUI.Button(new Rect(490, 296, 129, 40), buystorebuy,GUI.skin.GetStyle("storebuttons")))
   {
    // The affordability check repeats on click, so the greyed button does nothing. The order is:
    // marketstorebuy records the part and selection, the price is taken, bikechanges applies the
    // result to the scene, and the dialog closes. For example, 400 dollars and a 350 dollar engine
    // pack leaves 50.
    if(money >= itemcost)
    {
     marketstorebuy();
     money -= itemcost;
     bikechanges();
     store = false;
    }
   }
   // Cancel only closes the dialog. itemid and the descriptions stay as they were until the next
   // menu button overwrites them.
   if(GUI.Button(new Rect(188, 296, 129, 40), buystorecancel,GUI.skin.GetStyle("storebuttons")))
   {
    store = false;
   }
  }
  else
  {
   // The laptop panel appears whenever the camera target is the laptop transform, independent of
   // biketun.
   if(rotateto == laptoplook)
   {
    /* [ Laptop ] */
    if(laptopwindowint == 0)
    {
     // The gear wizard button also turns on shopcustomgear, which the gearbox menu's custom
     // sliders share.
     if(GUI.Button(new Rect(70, 56, 77, 77), "GearboxWizard"))
     {
      shopcustomgear = 1;
      laptopwindow.mainTexture = laptopgearbox;
      laptopwindowint = 1;
     }
     if(GUI.Button(new Rect(70, 138, 77, 77), "Edle"))
     {
      laptopwindow.mainTexture = laptopedle;
      laptopwindowint = 2;
     }
    }
    // The wizard sliders show only while shopcustomgear is 1. Close turns that off, which also
    // hides the custom gear sliders in the gearbox menu until something sets it again.
    if(laptopwindowint == 1)
    {
     if(shopcustomgear == 1)
     {
      if(GUI.Button(new Rect(665, 38, 25, 25), "Close"))
      {
       shopcustomgear = 0;
       laptopwindowint = 0;
       laptopwindow.mainTexture = laptopnothing;
      }
      if(bikegearbox == 1)
      {
      // HorizontalScrollbar with size 0 and range 10 to 100 returns the dragged value, which is
      // written straight back into the gear field.
      bikegear1 = GUI.HorizontalScrollbar(new Rect(120 , 80, 496, 35), bikegear1 , 0 , 10.0f, 100.0f);
      bikegear2 = GUI.HorizontalScrollbar(new Rect(120 , 135, 496, 35), bikegear2 , 0 , 10.0f, 100.0f);
      bikegear3 = GUI.HorizontalScrollbar(new Rect(120 , 190, 496, 35), bikegear3 , 0 , 10.0f, 100.0f);
      }
      else if(bikegearbox == 2)
      {
      bikegear1 = GUI.HorizontalScrollbar(new Rect(120 , 80, 496, 35), bikegear1 , 0 , 10.0f, 100.0f);
      bikegear2 = GUI.HorizontalScrollbar(new Rect(120 , 135, 496, 35), bikegear2 , 0 , 10.0f, 100.0f);
      bikegear3 = GUI.HorizontalScrollbar(new Rect(120 , 190, 496, 35), bikegear3 , 0 , 10.0f, 100.0f);
      bikegear4 = GUI.HorizontalScrollbar(new Rect(120 , 245, 496, 35), bikegear4 , 0 , 10.0f, 100.0f);
      }
      else if(bikegearbox == 3)
      {
      bikegear1 = GUI.HorizontalScrollbar(new Rect(120 , 80, 496, 35), bikegear1 , 0 , 10.0f, 100.0f);
      bikegear2 = GUI.HorizontalScrollbar(new Rect(120 , 135, 496, 35), bikegear2 , 0 , 10.0f, 100.0f);
      bikegear3 = GUI.HorizontalScrollbar(new Rect(120 , 190, 496, 35), bikegear3 , 0 , 10.0f, 100.0f);
      bikegear4 = GUI.HorizontalScrollbar(new Rect(120 , 245, 496, 35), bikegear4 , 0 , 10.0f, 100.0f);
      bikegear5 = GUI.HorizontalScrollbar(new Rect(120 , 300, 496, 35), bikegear5 , 0 , 10.0f, 100.0f);
      bikegear6 = GUI.HorizontalScrollbar(new Rect(120 , 355, 496, 35), bikegear6 , 0 , 10.0f, 100.0f);
      }
     }
    }
    else if(laptopwindowint == 2)
    {
     if(GUI.Button(new Rect(665, 38, 25, 25), "Close"))
     {
      laptopwindowint = 0;
      laptopwindow.mainTexture = laptopnothing;
     }
     // An empty scroll view over 600x2000 of content; it shares scrollPosition with the tuning
     // strip.
     scrollPosition = GUI.BeginScrollView(new Rect(70, 100, 620, 275), scrollPosition, new Rect(0, 0, 600, 2000));
     GUI.EndScrollView();
    }
   }
   if(biketun)
   {
    /* [ TUNING MENU ] */
    if(scrollmenu == 1)
    {
    }
    // The strip is an 800x150 viewport at the bottom of the design space. Content width is
    // maxscrollwidth and height is 108, so it scrolls only sideways, and only when the menu is
    // wider than 800. Everything before EndScrollView uses content coordinates: a 20-pixel label
    // row at y 0 and 120x120 buttons at itemsy.
    scrollPosition = GUI.BeginScrollView(new Rect(0, 300, 800, 150), scrollPosition, new Rect(0, 0, maxscrollwidth, 108));
    int itemsy = 20;
    GUI.DrawTexture(new Rect(0,140,800,20),scrollmenubordertexture);
    // Category buttons switch scrollmenu. For most categories they also point the camera at the
    // matching part with a fixed offset; the engine, gearbox, lights and extras buttons keep the
    // current view.
    if(scrollmenu == 1)
    {
    GUI.DrawTexture(new Rect(0,0,120,20),scrollmenuenginetexture);
    GUI.DrawTexture(new Rect(120,0,120,20),scrollmenususpensionstexture);
    GUI.DrawTexture(new Rect(240,0,120,20),scrollmenugearstexture);
    GUI.DrawTexture(new Rect(360,0,120,20),scrollmenuexhuststexture);
    GUI.DrawTexture(new Rect(480,0,120,20),scrollmenudiskitexture);
    GUI.DrawTexture(new Rect(600,0,120,20),scrollmenuchassistexture);
    GUI.DrawTexture(new Rect(720,0,120,20),scrollmenurimstexture);
    GUI.DrawTexture(new Rect(840,0,120,20),scrollmenutirestexture);
    GUI.DrawTexture(new Rect(960,0,120,20),scrollmenubrakestexture);
    GUI.DrawTexture(new Rect(1080,0,120,20),scrollmenulightstexture);
    GUI.DrawTexture(new Rect(1200,0,120,20),scrollmenuhandlestexture);
    GUI.DrawTexture(new Rect(1320,0,120,20),scrollmenuextratexture);
    GUI.DrawTexture(new Rect(1440,0,120,20),scrollmenusisorstexture);
    GUI.DrawTexture(new Rect(1560,0,120,20),scrollmenucolorstexture);
    if(GUI.Button(new Rect(0, itemsy, 120, 120), scrollmenumainengine))
    {
    GUI.DrawTexture(new Rect(0,0,120,20),scrollmenuenginetexture);
    scrollmenu = 2;
    }
    if(GUI.Button(new Rect(120, itemsy, 120, 120), scrollmenumainsuspension))
    {
    scrollmenu = 3;
    rotateto = bikesuspensionlook;
      walkingx = 0.2f;
      walkingy = - 0.24f;
      walkingz = - 2.82f;
    }
    if(GUI.Button(new Rect(240, itemsy, 120, 120), scrollmenumaingearbox))
    {
    scrollmenu = 4;
    }
    if(GUI.Button(new Rect(360, itemsy, 120, 120), scrollmenumainexhust))
    {
    scrollmenu = 5;
    rotateto = exhustlook;
      walkingx = - 0.13f;
      walkingy = - 0.63f;
      walkingz = - 3.07f;
    }
    if(GUI.Button(new Rect(480, itemsy, 120, 120), scrollmenumaindiskos))
    {
    }
    if(GUI.Button(new Rect(600, itemsy, 120, 120), scrollmenumainchassis))
    {
    }
    if(GUI.Button(new Rect(720, itemsy, 120, 120), scrollmenumainrims))
    {
    scrollmenu = 6;
    rotateto = bikesuspensionlook;
      walkingx = 1.15f;
      walkingy = - 0.81f;
      walkingz = - 2.91f;
    }
    if(GUI.Button(new Rect(840, itemsy, 120, 120), scrollmenumaintires))
    {
    scrollmenu = 7;
    rotateto = bikesuspensionlook;
      walkingx = 1.55f;
      walkingy = - 0.22f;
      walkingz = - 2.86f;
    }
    if(GUI.Button(new Rect(960, itemsy, 120, 120), scrollmenumainbrakes))
    {
    scrollmenu = 8;
    rotateto = camzantalook;
      walkingx = 0.09f;
      walkingy = - 0.29f;
      walkingz = - 1.71f;
    }
    if(GUI.Button(new Rect(1080, itemsy, 120, 120), scrollmenumainlights))
    {
    scrollmenu = 9;
    }
    if(GUI.Button(new Rect(1200, itemsy, 120, 120), scrollmenumainhandles))
    {
    scrollmenu = 10;
    rotateto = camfrontlightlook;
      walkingx = - 2.44f;
      walkingy = - 1.12f;
      walkingz = - 0.99f;
    }
    if(GUI.Button(new Rect(1320, itemsy, 120, 120), scrollmenumainextra))
    {
    scrollmenu = 11;
    }
    if(GUI.Button(new Rect(1440, itemsy, 120, 120), scrollmenumainpsalidi))
    {
    scrollmenu = 12;
    rotateto = bikepsalidilook;
      walkingx = 0.0f;
      walkingy = 0.0f;
      walkingz = - 2.14f;
    }
    if(GUI.Button(new Rect(1560, itemsy, 120, 120), scrollmenumaincolorpaint))
    {
    scrollmenu = 13;
    rotateto = camcolorlook;
      walkingx = 4.98f;
      walkingy = - 1.73f;
      walkingz = - 4.98f;
    }
    } // scrollmenu == 1
    //
    // ENGINE MENU
    //
    else if(scrollmenu == 2) 
    {
    // Every part menu uses the same layout: the stock slot always carries the purchased badge, and
    // the others get it when their ...buy flag is 1.
    GUI.DrawTexture(new Rect(120,0,120,20),buystorepurchased);
    if(engine1buy == 1)
    {
    GUI.DrawTexture(new Rect(240,0,120,20),buystorepurchased);
    }
    if(engine2buy == 1)
    {
    GUI.DrawTexture(new Rect(360,0,120,20),buystorepurchased);
    }
    if(engine3buy == 1)
    {
    GUI.DrawTexture(new Rect(480,0,120,20),buystorepurchased);
    }
    GUI.DrawTexture(new Rect(0,0,120,20),scrollmenuenginetexture);
    // Back returns to the category list and resets the camera to the overview target and offset.
    // Every part menu has the same button.
    if(GUI.Button(new Rect(0, itemsy, 120, 120), scrollmenubackt))
    {
    scrollmenu = 1;
    rotateto = bikelook;
      walkingx = 0;
      walkingy = - 1.56f;
      walkingz = - 5.34f;
    }
    if(GUI.Button(new Rect(120, itemsy, 120, 120), scrollmenuenginestock))
    {
    engineint = 0;
    bikechanges();
    }
    // Owned packs apply immediately. Unowned ones fill the dialog fields and open it, and the pack
    // is applied only after Buy succeeds.
    if(GUI.Button(new Rect(240, itemsy, 120, 120), scrollmenuengine1))
    {
     if(engine1buy == 1)
     {
     engineint = 1;
     bikechanges();
     }
     else
     {
      itemid = 1;
      itemcost = 350f;
      // The preview adds the pack's bonus to the current totals, so 12.5 HP and 135 CC preview as
      // 15 HP and 165 CC for pack 1.
      totalhp = bikehp + 2.5f;
      totalcc = bikecc + 30f;
      itemdescription = "Engine Tuning Pack 1";
      itemdescription2 = "Current HP and CC: " + bikehp + " HP" + " " + bikecc + " CC";
      itemdescription3 = "Total HP and CC: " + totalhp + " HP" + " " + totalcc + " CC";
      store = true; 
     }
    }
    if(GUI.Button(new Rect(360, itemsy, 120, 120), scrollmenuengine2))
    {
     if(engine2buy == 1)
     {
     engineint = 2;
     bikechanges();
     }
     else
     {
      itemid = 2;
      itemcost = 750f;
      totalhp = bikehp + 5f;
      totalcc = bikecc + 70f;
      itemdescription = "Engine Tuning Pack 2";
      itemdescription2 = "Current HP and CC: " + bikehp + " HP" + " " + bikecc + " CC";
      itemdescription3 = "Total HP and CC: " + totalhp + " HP" + " " + totalcc + " CC";
      store = true;
     }
    }
    if(GUI.Button(new Rect(480, itemsy, 120, 120), scrollmenuengine3))
    {
      if(engine3buy == 1)
      {
      engineint = 3;
      bikechanges();
      }
      else
      {
       itemid = 3;
       itemcost = 1500f;
       totalhp = bikehp + 7.5f;
       totalcc = bikecc + 100f;
       itemdescription = "Engine Tuning Pack 3";
       itemdescription2 = "Current HP and CC: " + bikehp + " HP" + " " + bikecc + " CC";
       itemdescription3 = "Total HP and CC: " + totalhp + " HP" + " " + totalcc + " CC";
       store = true;
      }
    }
    // The highlight sits over the selected pack's button, 120 pixels per index from x 120;
    // engineint 2 puts it at x 360.
    if(engineint == 0)
    {
    GUI.DrawTexture(new Rect(120,20,120,120),selectedTexture);
    }
    else if(engineint == 1)
    {
    GUI.DrawTexture(new Rect(240,20,120,120),selectedTexture);
    }
    else if(engineint == 2)
    {
    GUI.DrawTexture(new Rect(360,20,120,120),selectedTexture);
    }
    else if(engineint == 3)
    {
    GUI.DrawTexture(new Rect(480,20,120,120),selectedTexture);
    }
    }
    //
    // SUSPENSION MENU
    //
    else if(scrollmenu == 3) 
    {
    GUI.DrawTexture(new Rect(0,0,120,20),scrollmenususpensionstexture);
    GUI.DrawTexture(new Rect(120,0,120,20),buystorepurchased);
    if(suspension1buy == 1)
    {
    GUI.DrawTexture(new Rect(240,0,120,20),buystorepurchased);
    }
    if(suspension2buy == 1)
    {
    GUI.DrawTexture(new Rect(360,0,120,20),buystorepurchased);
    }
    if(suspension3buy == 1)
    {
    GUI.DrawTexture(new Rect(480,0,120,20),buystorepurchased);
    }
    if(suspension4buy == 1)
    {
    GUI.DrawTexture(new Rect(600,0,120,20),buystorepurchased);
    }
    if(GUI.Button(new Rect(0, itemsy, 120, 120), scrollmenubackt))
    {
    scrollmenu = 1;
    rotateto = bikelook;
      walkingx = 0;
      walkingy = - 1.56f;
      walkingz = - 5.34f;
    }
    if(GUI.Button(new Rect(120, itemsy, 120, 120), scrollmenususpensionstock))
    {
    suspensionint = 0;
    bikechanges();
    }
    if(GUI.Button(new Rect(240, itemsy, 120, 120), scrollmenususpension1))
    {
    if(suspension1buy == 1)
    {
    suspensionint = 1;
    bikechanges();
    }
    else
    {
    itemid = 4;
    itemcost = 50f;
    itemdescription = "Suspension Pack 1";
    itemdescription2 = "Suspensions lowered by 15%";
    // Turns the current suspension state into its percent text for the dialog. A state outside 0
    // to 4 leaves it null, which string concatenation prints as empty.
    string suspensionmini = null;
    if(suspensionint == 0)
    {
     suspensionmini = "0";
    }
    else if(suspensionint == 1)
    {
     suspensionmini = "15";
    }
    else if(suspensionint == 2)
    {
     suspensionmini = "25";
    }
    else if(suspensionint == 3)
    {
     suspensionmini = "40";
    }
    else if(suspensionint == 4)
    {
     suspensionmini = "Custom"; 
    }
    itemdescription3 = "Stock Suspensions are " + suspensionmini + "%";
    store = true;
    }
    }
    if(GUI.Button(new Rect(360, itemsy, 120, 120), scrollmenususpension2))
    {
    if(suspension2buy == 1)
    {
    suspensionint = 2;
    bikechanges();
    }
    else
    {
    itemid = 5;
    itemcost = 100f;
    itemdescription = "Suspension Pack 2";
    itemdescription2 = "Suspensions lowered by 25%";
    string suspensionmini = null;
    if(suspensionint == 0)
    {
     suspensionmini = "0";
    }
    else if(suspensionint == 1)
    {
     suspensionmini = "15";
    }
    else if(suspensionint == 2)
    {
     suspensionmini = "25";
    }
    else if(suspensionint == 3)
    {
     suspensionmini = "40";
    }
    else if(suspensionint == 4)
    {
     suspensionmini = "Custom"; 
    }
    itemdescription3 = "Stock Suspensions are " + suspensionmini + "%";
    store = true;
    }
    }
    if(GUI.Button(new Rect(480, itemsy, 120, 120), scrollmenususpension3))
    {
    if(suspension3buy == 1)
    {
    suspensionint = 3;
    bikechanges();
    }
    else
    {
    itemid = 6;
    itemcost = 180f;
    itemdescription = "Suspension Pack 3";
    itemdescription2 = "Suspensions lowered by 40%";
    string suspensionmini = null;
    if(suspensionint == 0)
    {
     suspensionmini = "0";
    }
    else if(suspensionint == 1)
    {
     suspensionmini = "15";
    }
    else if(suspensionint == 2)
    {
     suspensionmini = "25";
    }
    else if(suspensionint == 3)
    {
     suspensionmini = "40";
    }
    else if(suspensionint == 4)
    {
     suspensionmini = "Custom"; 
    }
    itemdescription3 = "Stock Suspensions are " + suspensionmini + "%";
    store = true;
    }
    }
    // When owned, the custom suspension turns on the slider under the strip as soon as it is
    // selected. Buying it goes through bikechanges instead, which sets the same flag for
    // suspensionint 4.
    if(GUI.Button(new Rect(600, itemsy, 120, 120), scrollmenususpensioncustom))
    {
    if(suspension4buy == 1)
    {
    suspensionint = 4;
    shopcustomsusp = 1;
    bikechanges();
    }
    else
    {
    itemid = 7;
    itemcost = 270f;
    itemdescription = "Suspension Custom";
    itemdescription2 = "Custom Suspensions";
    string suspensionmini = null;
    if(suspensionint == 0)
    {
    suspensionmini = "0";
    }
    else if(suspensionint == 1)
    {
    suspensionmini = "15";
    }
    else if(suspensionint == 2)
    {
    suspensionmini = "25";
    }
    else if(suspensionint == 3)
    {
    suspensionmini = "40";
    }
    else if(suspensionint == 4)
    {
    suspensionmini = "Custom"; 
    }
    itemdescription3 = "Stock Suspensions are " + suspensionmini + "%";
    store = true;
    }
    }
    if(suspensionint == 0)
    {
    GUI.DrawTexture(new Rect(120,20,120,120),selectedTexture);
    }
    else if(suspensionint == 1)
    {
    GUI.DrawTexture(new Rect(240,20,120,120),selectedTexture);
    }
    else if(suspensionint == 2)
    {
    GUI.DrawTexture(new Rect(360,20,120,120),selectedTexture);
    }
    else if(suspensionint == 3)
    {
    GUI.DrawTexture(new Rect(480,20,120,120),selectedTexture);
    }
    else if(suspensionint == 4)
    {
    GUI.DrawTexture(new Rect(600,20,120,120),selectedTexture);
    }
    } // end of suspension menu
    else if(scrollmenu == 4) 
    {
    GUI.DrawTexture(new Rect(0,0,120,20),scrollmenugearstexture);
    GUI.DrawTexture(new Rect(120,0,120,20),buystorepurchased);
    if(gearbox1buy == 1)
    {
    GUI.DrawTexture(new Rect(240,0,120,20),buystorepurchased);
    }
    if(gearbox2buy == 1)
    {
    GUI.DrawTexture(new Rect(360,0,120,20),buystorepurchased);
    }
    if(gearbox3buy == 1)
    {
    GUI.DrawTexture(new Rect(480,0,120,20),buystorepurchased);
    }
    if(gearbox4buy == 1)
    {
    GUI.DrawTexture(new Rect(600,0,120,20),buystorepurchased);
    }
    if(GUI.Button(new Rect(0, itemsy, 120, 120), scrollmenubackt))
    {
    scrollmenu = 1;
    rotateto = bikelook;
      walkingx = 0;
      walkingy = - 1.56f;
      walkingz = - 5.34f;
    }
    if(GUI.Button(new Rect(120, itemsy, 120, 120), scrollmenugearboxstock))
    {
    gearboxint = 0;
    bikechanges();
    }
    if(GUI.Button(new Rect(240, itemsy, 120, 120), scrollmenugearbox1))
    {
     if(gearbox1buy == 1)
     {
     gearboxint = 1;
     bikechanges();
     }
     else
     {
     // Gearbox items 8 to 11 have no third description line, so it is cleared to keep a previous
     // item's text out of the dialog.
     itemid = 8;
     itemcost = 150f;
     itemdescription = "Gear System 1";
     itemdescription2 = "Gearbox";
     itemdescription3 = string.Empty;
     store = true; 
     }
    }
    if(GUI.Button(new Rect(360, itemsy, 120, 120), scrollmenugearbox2))
    {
     if(gearbox2buy == 1)
     {
     gearboxint = 2;
     bikechanges();
     }
     else
     {
      itemid = 9;
      itemcost = 270f;
      itemdescription = "Gear System 2";
      itemdescription2 = "Gearbox";
      itemdescription3 = string.Empty;
      store = true;
     }
    }
    if(GUI.Button(new Rect(480, itemsy, 120, 120), scrollmenugearbox3))
    {
     if(gearbox3buy == 1)
     {
     gearboxint = 3;
     bikechanges();
     }
     else
     {
      itemid = 10;
      itemcost = 350f;
      itemdescription = "Gear System 3";
      itemdescription2 = "Gearbox";
      itemdescription3 = string.Empty;
      store = true;
     }
    }
    if(GUI.Button(new Rect(600, itemsy, 120, 120), scrollmenugearboxcustom))
    {
     if(gearbox4buy == 1)
     {
     gearboxint = 4;
     bikechanges();
     }
     else
     {
      itemid = 11;
      itemcost = 400f;
      itemdescription = "Custom Gear System";
      itemdescription2 = "Gearbox";
      itemdescription3 = string.Empty;
      store = true;
     }
    }
    if(gearboxint == 0)
    {
    GUI.DrawTexture(new Rect(120,20,120,120),selectedTexture);
    }
    else if(gearboxint == 1)
    {
    GUI.DrawTexture(new Rect(240,20,120,120),selectedTexture);
    }
    else if(gearboxint == 2)
    {
    GUI.DrawTexture(new Rect(360,20,120,120),selectedTexture);
    }
    else if(gearboxint == 3)
    {
    GUI.DrawTexture(new Rect(480,20,120,120),selectedTexture);
    }
    else if(gearboxint == 4)
    {
    GUI.DrawTexture(new Rect(600,20,120,120),selectedTexture);
    }
    } // end of gearbox menu
    else if(scrollmenu == 5)
    {
    GUI.DrawTexture(new Rect(0,0,120,20),scrollmenuexhuststexture);
    GUI.DrawTexture(new Rect(120,0,120,20),buystorepurchased);
    if(exhust1buy == 1)
    {
    GUI.DrawTexture(new Rect(240,0,120,20),buystorepurchased);
    }
    if(exhust2buy == 1)
    {
    GUI.DrawTexture(new Rect(360,0,120,20),buystorepurchased);
    }
    if(exhust3buy == 1)
    {
    GUI.DrawTexture(new Rect(480,0,120,20),buystorepurchased);
    }
    if(exhust4buy == 1)
    {
    GUI.DrawTexture(new Rect(600,0,120,20),buystorepurchased);
    }
    if(exhust5buy == 1)
    {
    GUI.DrawTexture(new Rect(720,0,120,20),buystorepurchased);
    }
    if(GUI.Button(new Rect(0, itemsy, 120, 120), scrollmenubackt))
    {
    scrollmenu = 1;
    rotateto = bikelook;
      walkingx = 0;
      walkingy = - 1.56f;
      walkingz = - 5.34f;
    }
    // The five exhaust buttons map to exhustint 0 to 4 and items 12 to 15. Their icons are
    // whichever set Update copied in for the bike type.
    if(GUI.Button(new Rect(120, itemsy, 120, 120), scrollmenuexhust1))
    {
    exhustint = 0;
    bikechanges();
    }
    if(GUI.Button(new Rect(240, itemsy, 120, 120), scrollmenuexhust2))
    {
    if(exhust1buy == 1)
    {
    exhustint = 1;
    bikechanges();
    } // 1
    else
    {
     itemid = 12;
     itemcost = 70f;
     itemdescription = "Exhust Race Tex Carbon";
     itemdescription2 = "Gives additional 1.3 HP.";
     itemdescription3 = "Material Carbon Fiber";
     store = true; 
    }
    }
    if(GUI.Button(new Rect(360, itemsy, 120, 120), scrollmenuexhust3))
    {
    if(exhust2buy == 1)
    {
    exhustint = 2;
    bikechanges();
    } // 2
    else
    {
     itemid = 13;
     itemcost = 85f;
     itemdescription = "Exhust Pro Tri-Oval";
     itemdescription2 = "Gives additional 2 HP.";
     itemdescription3 = "Material Stainless Steel + 1% Chromium";
     store = true;
    }
    }
    if(GUI.Button(new Rect(480, itemsy, 120, 120), scrollmenuexhust4))
    {
    if(exhust3buy == 1)
    {
    exhustint = 3;
    bikechanges();
    } // 3
    else
    {
     itemid = 14;
     itemcost = 155f;
     itemdescription = "Exhust Pro Oval v2";
     itemdescription2 = "Gives additional 4.5 HP.";
     itemdescription3 = "Material Stainless Steel + 1% Chromium Made Specialy for Racing";
     store = true;
    }
    }
    if(GUI.Button(new Rect(600, itemsy, 120, 120), scrollmenuexhust5))
    {
    if(exhust4buy == 1)
    {
    exhustint = 4;
    bikechanges();
    } // 4
    else
    {
     itemid = 15;
     itemcost = 300f;
     itemdescription = "Exhust High-UP Pro";
     itemdescription2 = "Gives additional 5 HP.";
     itemdescription3 = "Material Stainless Steel + 5% Chromium Made Specialy for Drag-Racing";
     store = true;
    }
    }
    if(exhustint == 0)
    {
    GUI.DrawTexture(new Rect(120,20,120,120),selectedTexture);
    }
    else if(exhustint == 1)
    {
    GUI.DrawTexture(new Rect(240,20,120,120),selectedTexture);
    }
    else if(exhustint == 2)
    {
    GUI.DrawTexture(new Rect(360,20,120,120),selectedTexture);
    }
    else if(exhustint == 3)
    {
    GUI.DrawTexture(new Rect(480,20,120,120),selectedTexture);
    }
    else if(exhustint == 4)
    {
    GUI.DrawTexture(new Rect(600,20,120,120),selectedTexture);
    }
    else if(exhustint == 5)
    {
    GUI.DrawTexture(new Rect(720,20,120,120),selectedTexture);
    }
    }// end of exhust menu
    //
    // RIMS MENU
    //
    else if(scrollmenu == 6)
    {
    // Rims menu: the stock rim, six purchasable rims (items 17 to 22), and a color button at 960
    // that opens rim color menu 61 without moving the camera.
    GUI.DrawTexture(new Rect(960,0,120,20),scrollmenucolorstexture);
    GUI.DrawTexture(new Rect(0,0,120,20),scrollmenurimstexture);
    GUI.DrawTexture(new Rect(120,0,120,20),buystorepurchased);
    if(rim1buy == 1)
    {
    GUI.DrawTexture(new Rect(240,0,120,20),buystorepurchased);
    }
    if(rim2buy == 1)
    {
    GUI.DrawTexture(new Rect(360,0,120,20),buystorepurchased);
    }
    if(rim3buy == 1)
    {
    GUI.DrawTexture(new Rect(480,0,120,20),buystorepurchased);
    }
    if(rim4buy == 1)
    {
    GUI.DrawTexture(new Rect(600,0,120,20),buystorepurchased);
    }
    if(rim5buy == 1)
    {
    GUI.DrawTexture(new Rect(720,0,120,20),buystorepurchased);
    }
    if(rim6buy == 1)
    {
    GUI.DrawTexture(new Rect(840,0,120,20),buystorepurchased);
    }
    if(GUI.Button(new Rect(0, itemsy, 120, 120), scrollmenubackt))
    {
    scrollmenu = 1;
    rotateto = bikelook;
      walkingx = 0;
      walkingy = - 1.56f;
      walkingz = - 5.34f;
    }
    if(GUI.Button(new Rect(120, itemsy, 120, 120), scrollmenuzanta1))
    {
    rimint = 0;
    bikechanges();
    }
    if(GUI.Button(new Rect(240, itemsy, 120, 120), scrollmenuzanta2))
    {
     if(rim1buy == 1)
     {
     rimint = 1;
     bikechanges();
     }
     else
     {
     itemid = 17;
     itemcost = 200f;
     itemdescription = "Rims Xs 1";
     itemdescription2 = "Originaly made for Yamata XS";
     itemdescription3 = string.Empty;
     store = true;
     }
    }
    if(GUI.Button(new Rect(360, itemsy, 120, 120), scrollmenuzanta3))
    {
     if(rim2buy == 1)
     {
     rimint = 2;
     bikechanges();
     }
     else
     {
     itemid = 18;
     itemcost = 150f;
     itemdescription = "Regular 5 Star Rims";
     itemdescription2 = "Just Star Shaped Rims";
     itemdescription3 = string.Empty;
     store = true;
     }
    }
    if(GUI.Button(new Rect(480, itemsy, 120, 120), scrollmenuzanta4))
    {
     if(rim3buy == 1)
     {
     rimint = 3;
     bikechanges();
     }
     else
     {
     itemid = 19;
     itemcost = 150f;
     itemdescription = "Regular 6 Star Rims";
     itemdescription2 = "Just Star Shaped Rims";
     itemdescription3 = string.Empty;
     store = true;
     }
    }
    if(GUI.Button(new Rect(600, itemsy, 120, 120), scrollmenuzanta5))
    {
     if(rim4buy == 1)
     {
     rimint = 4;
     bikechanges();
     }
     else
     {
      itemid = 20;
      itemcost = 290f;
      itemdescription = "Racing Dude Rims";
      itemdescription2 = "Racing dude's Rims are made out with 18 legs for better Quality";
      itemdescription3 = "And longer livespan especialy for racing";
      store = true;
     }
    }
    if(GUI.Button(new Rect(720, itemsy, 120, 120), scrollmenuzanta6))
    {
     if(rim5buy == 1)
     {
     rimint = 5;
     bikechanges();
     }
     else
     {
      itemid = 21;
      itemcost = 130f;
      itemdescription = "Cheapy Rims";
      itemdescription2 = "Just a cheap rims";
      itemdescription3 = string.Empty;
      store = true;
     }
    }
    if(GUI.Button(new Rect(840, itemsy, 120, 120), scrollmenuzanta7))
    {
     if(rim6buy == 1)
     {
     rimint = 6;
     bikechanges();
     }
     else
     {
      itemid = 22;
      itemcost = 430f;
      itemdescription = "Drag Race rims";
      itemdescription2 = "High Quality rims made with rods that can hold";
      itemdescription3 = "the Drag's preasure. Only for professional Drag-Racers";
      store = true;
     }
    }
    if(GUI.Button(new Rect(960, itemsy, 120, 120), scrollmenucolort))
    {
     scrollmenu = 61;
    }
    if(rimint == 0)
    {
    GUI.DrawTexture(new Rect(120,20,120,120),selectedTexture);
    }
    else if(rimint == 1)
    {
    GUI.DrawTexture(new Rect(240,20,120,120),selectedTexture);
    }
    else if(rimint == 2)
    {
    GUI.DrawTexture(new Rect(360,20,120,120),selectedTexture);
    }
    else if(rimint == 3)
    {
    GUI.DrawTexture(new Rect(480,20,120,120),selectedTexture);
    }
    else if(rimint == 4)
    {
    GUI.DrawTexture(new Rect(600,20,120,120),selectedTexture);
    }
    else if(rimint == 5)
    {
    GUI.DrawTexture(new Rect(720,20,120,120),selectedTexture);
    }
    else if(rimint == 6)
    {
    GUI.DrawTexture(new Rect(840,20,120,120),selectedTexture);
    }
    } // end of rims menu
    //
    // TIRES MENU
    //
    else if(scrollmenu == 7)
    {
    // Both stock tire slots always show as purchased; the thin ones show it when tire1buy or
    // tire2buy is 1. This menu draws no selection highlight.
    GUI.DrawTexture(new Rect(0,0,120,20),scrollmenutirestexture);
    GUI.DrawTexture(new Rect(120,0,120,20),buystorepurchased);
    GUI.DrawTexture(new Rect(240,0,120,20),buystorepurchased);
    if(tire1buy == 1)
    {
    GUI.DrawTexture(new Rect(360,0,120,20),buystorepurchased);
    }
    if(tire2buy == 1)
    {
    GUI.DrawTexture(new Rect(480,0,120,20),buystorepurchased);
    }
    if(GUI.Button(new Rect(0, itemsy, 120, 120), scrollmenubackt))
    {
    scrollmenu = 1;
    rotateto = bikelook;
      walkingx = 0;
      walkingy = - 1.56f;
      walkingz = - 5.34f;
    }
    // Stock front clears the front-thin flag: 2 becomes 0 and 1 becomes 3, and other states are
    // left alone. The stock rear button below mirrors it: 3 becomes 0 and 1 becomes 2.
    if(GUI.Button(new Rect(120, itemsy, 120, 120), scrollmenutire_ff))
    {
     if(tiresint == 2)
     {
      tiresint = 0;
      bikechanges();
     }
     else if(tiresint == 1)
     {
      tiresint = 3;
      bikechanges();
     }
    }
    if(GUI.Button(new Rect(240, itemsy, 120, 120), scrollmenutire_bf))
    {
     if(tiresint == 3)
     {
      tiresint = 0;
      bikechanges();
     }
     else if(tiresint == 1)
     {
      tiresint = 2;
      bikechanges();
     }
    }
    // Thin front, when owned, sets the front-thin flag: 0 becomes 2 and 3 becomes 1; unowned, it
    // opens item 29. Thin rear mirrors it, 0 becoming 3 and 2 becoming 1, with item 30.
    if(GUI.Button(new Rect(360, itemsy, 120, 120), scrollmenutire_fs))
    {
    if(tire1buy == 1)
    {
     if(tiresint == 0)
     {
      tiresint = 2;
      bikechanges();
     }
     else if(tiresint == 3)
     {
      tiresint = 1;
      bikechanges();
     }
    }
    else
    {
    itemid = 29;
    itemcost = 100f;
    itemdescription = "Front Thin Tire";
    itemdescription2 = "Nice look bad stability";
    itemdescription3 = string.Empty;
    store = true;
    }
    }
    if(GUI.Button(new Rect(480, itemsy, 120, 120), scrollmenutire_bs))
    {
    if(tire2buy == 1)
    {
     if(tiresint == 0)
     {
      tiresint = 3;
      bikechanges();
     }
     else if(tiresint == 2)
     {
      tiresint = 1;
      bikechanges();
     }
    }
    else
    {
    itemid = 30;
    itemcost = 100f;
    itemdescription = "Rear Thin Tire";
    itemdescription2 = "Nice look bad stability";
    itemdescription3 = string.Empty;
    store = true;
    }
    }
    } // end of tires menu
    else if(scrollmenu == 8)
    {
    GUI.DrawTexture(new Rect(0,0,120,20),scrollmenubrakestexture);
    GUI.DrawTexture(new Rect(120,0,120,20),buystorepurchased);
    if(diskoplaka1buy == 1)
    {
    GUI.DrawTexture(new Rect(240,0,120,20),buystorepurchased);
    }
    if(diskoplaka2buy == 1)
    {
    GUI.DrawTexture(new Rect(360,0,120,20),buystorepurchased);
    }
    if(diskoplaka3buy == 1)
    {
    GUI.DrawTexture(new Rect(480,0,120,20),buystorepurchased);
    }
    if(diskoplaka4buy == 1)
    {
    GUI.DrawTexture(new Rect(600,0,120,20),buystorepurchased);
    }
    if(diskoplaka5buy == 1)
    {
    GUI.DrawTexture(new Rect(720,0,120,20),buystorepurchased);
    }
    if(GUI.Button(new Rect(0, itemsy, 120, 120), scrollmenubackt))
    {
    scrollmenu = 1;
    rotateto = bikelook;
      walkingx = 0;
      walkingy = - 1.56f;
      walkingz = - 5.34f;
    }
    // Brake discs: stock is diskoplakaint 0, and items 31 to 35 match states 1 to 5.
    if(GUI.Button(new Rect(120, itemsy, 120, 120), scrollmenudiskoplaka1))
    {
    diskoplakaint = 0;
    bikechanges();
    }
    if(GUI.Button(new Rect(240, itemsy, 120, 120), scrollmenudiskoplaka2))
    {
     if(diskoplaka1buy == 1)
    {
    diskoplakaint = 1;
    bikechanges();
    }
    else
    {
    itemid = 31;
    itemcost = 50f;
    itemdescription = "BRAKEI Brake Disc";
    itemdescription2 = "Minimal look that works with any setup";
    itemdescription3 = string.Empty;
    store = true;
    }
    }
    if(GUI.Button(new Rect(360, itemsy, 120, 120), scrollmenudiskoplaka3))
    {
     if(diskoplaka2buy == 1)
    {
    diskoplakaint = 2;
    bikechanges();
    }
    else
    {
    itemid = 32;
    itemcost = 50f;
    itemdescription = "BRAKEI Inner blue Brake Disc";
    itemdescription2 = "Regular brake disc with inner blue color";
    itemdescription3 = string.Empty;
    store = true;
    }
    }
    if(GUI.Button(new Rect(480, itemsy, 120, 120), scrollmenudiskoplaka4))
    {
     if(diskoplaka3buy == 1)
    {
    diskoplakaint = 3;
    bikechanges();
    }
    else
    {
    itemid = 33;
    itemcost = 65f;
    itemdescription = "Gold-Black Racing Dude Brake Disc";
    itemdescription2 = "Cool gold and black disc by Racing Dude";
    itemdescription3 = string.Empty;
    store = true;
    }
    }
    if(GUI.Button(new Rect(600, itemsy, 120, 120), scrollmenudiskoplaka5))
    {
    if(diskoplaka4buy == 1)
    {
    diskoplakaint = 4;
    bikechanges();
    }
    else
    {
    itemid = 34;
    itemcost = 65f;
    itemdescription = "Racing Dude Brake Disc";
    itemdescription2 = "Racing dude's Brake";
    itemdescription3 = string.Empty;
    store = true;
    }
    }
    if(GUI.Button(new Rect(720, itemsy, 120, 120), scrollmenudiskoplaka6))
    {
     if(diskoplaka5buy == 1)
    {
    diskoplakaint = 5;
    bikechanges();
    }
    else
    {
    itemid = 35;
    itemcost = 65f;
    itemdescription = "Racing Dude Racing Brake";
    itemdescription2 = "Racing dude's disc specialy for Racers";
    itemdescription3 = string.Empty;
    store = true;
    }
    }
    if(diskoplakaint == 0)
    {
    GUI.DrawTexture(new Rect(120,20,120,120),selectedTexture);
    }
    else if(diskoplakaint == 1)
    {
    GUI.DrawTexture(new Rect(240,20,120,120),selectedTexture);
    }
    else if(diskoplakaint == 2)
    {
    GUI.DrawTexture(new Rect(360,20,120,120),selectedTexture);
    }
    else if(diskoplakaint == 3)
    {
    GUI.DrawTexture(new Rect(480,20,120,120),selectedTexture);
    }
    else if(diskoplakaint == 4)
    {
    GUI.DrawTexture(new Rect(600,20,120,120),selectedTexture);
    }
    else if(diskoplakaint == 5)
    {
    GUI.DrawTexture(new Rect(720,20,120,120),selectedTexture);
    }
    } // end of brakes menu
    //
    // LIGHTS MENU
    //
    else if(scrollmenu == 9)
    {
    // Lights menu: front light options sit at x 120 to 960 and rear options at 1080 to 1920, under
    // two wide tab textures. Every button also points the camera at the light being changed.
    GUI.DrawTexture(new Rect(0,0,120,20),scrollmenulightstexture);
    GUI.DrawTexture(new Rect(120,0,960,140),scrollmenufrontlightstab);
    GUI.DrawTexture(new Rect(1080,0,960,140),scrollmenubacklightstab);
    if(GUI.Button(new Rect(0, itemsy, 120, 120), scrollmenubackt))
    {
    scrollmenu = 1;
    rotateto = bikelook;
      walkingx = 0;
      walkingy = - 1.56f;
      walkingz = - 5.34f;
    }
    if(GUI.Button(new Rect(120, itemsy, 120, 120), scrollmenulights_default))
    {
    rotateto = camfrontlightlook;
      walkingx = 1.14f;
      walkingy = - 0.49f;
      walkingz = - 0.72f;
    lightsint = 0;
    bikechanges();
    }
    // Black and red front tints go through the dialog every time (items 36 and 37), because they
    // have no ownership flag. Blue, green, gold and carbon apply lightsint 3 to 6 directly.
    if(GUI.Button(new Rect(240, itemsy, 120, 120), scrollmenucolor_black))
    {
    rotateto = camfrontlightlook;
      walkingx = 1.14f;
      walkingy = - 0.49f;
      walkingz = - 0.72f;
    itemid = 36;
    itemcost = 20;
    itemdescription = "Black front light dimmer";
    itemdescription2 = "Warning:You have to pay again everytime you paint your lights";
    itemdescription3 = string.Empty;
    store = true;
    }
    if(GUI.Button(new Rect(360, itemsy, 120, 120), scrollmenucolor_red))
    {
    rotateto = camfrontlightlook;
      walkingx = 1.14f;
      walkingy = - 0.49f;
      walkingz = - 0.72f;
    itemid = 37;
    itemcost = 20;
    itemdescription = "Red front light dimmer";
    itemdescription2 = "Warning:You have to pay again everytime you paint your lights";
    itemdescription3 = string.Empty;
    store = true;
    }
    if(GUI.Button(new Rect(480, itemsy, 120, 120), scrollmenucolor_blue))
    {
    rotateto = camfrontlightlook;
      walkingx = 1.14f;
      walkingy = - 0.49f;
      walkingz = - 0.72f;
    lightsint = 3;
    bikechanges();
    }
    if(GUI.Button(new Rect(600, itemsy, 120, 120), scrollmenucolor_green))
    {
    rotateto = camfrontlightlook;
      walkingx = 1.14f;
      walkingy = - 0.49f;
      walkingz = - 0.72f;
    lightsint = 4;
    bikechanges();
    }
    if(GUI.Button(new Rect(720, itemsy, 120, 120), scrollmenucolor_gold))
    {
    rotateto = camfrontlightlook;
      walkingx = 1.14f;
      walkingy = - 0.49f;
      walkingz = - 0.72f;
    lightsint = 5;
    bikechanges();
    }
    if(GUI.Button(new Rect(840, itemsy, 120, 120), scrollmenucolor_carbon))
    {
    rotateto = camfrontlightlook;
      walkingx = 1.14f;
      walkingy = - 0.49f;
      walkingz = - 0.72f;
    lightsint = 6;
    bikechanges();
    }
    // Custom front tint selects lightsint 7 and opens the RGB editor with id 2 and a 100 dollar
    // price. It calls bikechanges at once, so the current slider values already show on the
    // lights; Apply charges the price.
    if(GUI.Button(new Rect(960, itemsy, 120, 120), scrollmenucolort))
    {
    rotateto = camfrontlightlook;
      walkingx = 1.14f;
      walkingy = - 0.49f;
      walkingz = - 0.72f;
    lightsint = 7;
    itemcost = 100;
    customcoloreditor = true;
    customcolorid = 2;
    bikechanges();
    }
    // The rear light buttons all apply directly as backlightsint 0 to 7; the custom one uses
    // editor id 3.
    if(GUI.Button(new Rect(1080, itemsy, 120, 120), scrollmenulights_default))
    {
    rotateto = cambacklightlook;
      walkingx = -0.75f;
      walkingy = - 0.49f;
      walkingz = - 1.61f;
    backlightsint = 0;
    bikechanges();
    }
    if(GUI.Button(new Rect(1200, itemsy, 120, 120), scrollmenucolor_black))
    {
    rotateto = cambacklightlook;
      walkingx = -0.75f;
      walkingy = - 0.49f;
      walkingz = - 1.61f;
    backlightsint = 1;
    bikechanges();
    }
    if(GUI.Button(new Rect(1320, itemsy, 120, 120), scrollmenucolor_red))
    {
    rotateto = cambacklightlook;
      walkingx = -0.75f;
      walkingy = - 0.49f;
      walkingz = - 1.61f;
    backlightsint = 2;
    bikechanges();
    }
    if(GUI.Button(new Rect(1440, itemsy, 120, 120), scrollmenucolor_blue))
    {
    rotateto = cambacklightlook;
      walkingx = -0.75f;
      walkingy = - 0.49f;
      walkingz = - 1.61f;
    backlightsint = 3;
    bikechanges();
    }
    if(GUI.Button(new Rect(1560, itemsy, 120, 120), scrollmenucolor_green))
    {
    rotateto = cambacklightlook;
      walkingx = -0.75f;
      walkingy = - 0.49f;
      walkingz = - 1.61f;
    backlightsint = 4;
    bikechanges();
    }
    if(GUI.Button(new Rect(1680, itemsy, 120, 120), scrollmenucolor_gold))
    {
    rotateto = cambacklightlook;
      walkingx = -0.75f;
      walkingy = - 0.49f;
      walkingz = - 1.61f;
    backlightsint = 5;
    bikechanges();
    }
    if(GUI.Button(new Rect(1800, itemsy, 120, 120), scrollmenucolor_carbon))
    {
    rotateto = cambacklightlook;
      walkingx = -0.75f;
      walkingy = - 0.49f;
      walkingz = - 1.61f;
    backlightsint = 6;
    bikechanges();
    }
    if(GUI.Button(new Rect(1920, itemsy, 120, 120), scrollmenucolort))
    {
    rotateto = cambacklightlook;
      walkingx = -0.75f;
      walkingy = - 0.49f;
      walkingz = - 1.61f;
    backlightsint = 7;
    itemcost = 100;
    customcoloreditor = true;
    customcolorid = 3;
    bikechanges();
    }
    } // end of lights menu
    //
    // HANDLES MENU
    //
    else if(scrollmenu == 10)
    {
    GUI.DrawTexture(new Rect(0,0,120,20),scrollmenuhandlestexture);
    if(GUI.Button(new Rect(0, itemsy, 120, 120), scrollmenubackt))
    {
    scrollmenu = 1;
    rotateto = bikelook;
      walkingx = 0;
      walkingy = - 1.56f;
      walkingz = - 5.34f;
    }
    // Handle buttons map to handlecolorint 0 to 8 and apply at once with no cost.
    if(GUI.Button(new Rect(120, itemsy, 120, 120), scrollmenuhandleblack))
    {
    handlecolorint = 0;
    bikechanges();
    }
    if(GUI.Button(new Rect(240, itemsy, 120, 120), scrollmenuhandlewhite))
    {
    handlecolorint = 1;
    bikechanges();
    }
    if(GUI.Button(new Rect(360, itemsy, 120, 120), scrollmenuhandlewhiteblue))
    {
    handlecolorint = 2;
    bikechanges();
    }
    if(GUI.Button(new Rect(480, itemsy, 120, 120), scrollmenuhandleyellow))
    {
    handlecolorint = 3;
    bikechanges();
    }
    if(GUI.Button(new Rect(600, itemsy, 120, 120), scrollmenuhandlered))
    {
    handlecolorint = 4;
    bikechanges();
    }
    if(GUI.Button(new Rect(720, itemsy, 120, 120), scrollmenuhandlepurple))
    {
    handlecolorint = 5;
    bikechanges();
    }
    if(GUI.Button(new Rect(840, itemsy, 120, 120), scrollmenuhandleseablue))
    {
    handlecolorint = 6;
    bikechanges();
    }
    if(GUI.Button(new Rect(960, itemsy, 120, 120), scrollmenuhandleorange))
    {
    handlecolorint = 7;
    bikechanges();
    }
    if(GUI.Button(new Rect(1080, itemsy, 120, 120), scrollmenuhandlegreen))
    {
    handlecolorint = 8;
    bikechanges();
    }
    } // end of handles menu
    //
    // EXTRA PARTS MENU // type = 4
    //
    else if(scrollmenu == 11)
    {
    GUI.DrawTexture(new Rect(0,0,120,20),scrollmenuextratexture);
    if(GUI.Button(new Rect(0, itemsy, 120, 120), scrollmenubackt))
    {
    scrollmenu = 1;
    rotateto = bikelook;
      walkingx = 0;
      walkingy = - 1.56f;
      walkingz = - 5.34f;
    }
    // The on/off buttons clear or set one bit of extraint. Extra1 on clears bit 1 (1→0, 3→2) and
    // extra1 off sets it (0→1, 2→3); the extra2 buttons do the same with bit 2. For example, 1
    // becomes 3 after extra2 off.
    if(GUI.Button(new Rect(120, itemsy, 120, 120), scrollmenuextra1_on))
    {
     if(extraint == 1)
     {
     extraint = 0;
     bikechanges();
     }
     else if(extraint == 3)
     {
     extraint = 2 ;
     bikechanges();
     }
    }
    if(GUI.Button(new Rect(240, itemsy, 120, 120), scrollmenuextra1_off))
    {
     if(extraint == 0)
     {
     extraint = 1;
     bikechanges();
     }
     else if(extraint == 2)
     {
     extraint = 3;
     bikechanges();
     }
    }
    if(GUI.Button(new Rect(360, itemsy, 120, 120), scrollmenuextra2_on))
    {
     if(extraint == 3)
     {
     extraint = 1;
     bikechanges();
     }
     else if(extraint == 2)
     {
     extraint = 0;
     bikechanges();
     }
    }
    if(GUI.Button(new Rect(480, itemsy, 120, 120), scrollmenuextra2_off))
    {
     if(extraint == 0)
     {
     extraint = 2;
     bikechanges();
     }
     else if(extraint == 1)
     {
     extraint = 3;
     bikechanges();
     }
    }
    //
    // front item on/off
    if(extraint == 0)
    {
     // Two highlights per state, one for each extra: "on" at x 120 and 360, "off" at 240 and 480.
     GUI.DrawTexture(new Rect(120,20,120,120),selectedTexture);
     GUI.DrawTexture(new Rect(360,20,120,120),selectedTexture);
    }
    else if(extraint == 1)
    {
     GUI.DrawTexture(new Rect(240,20,120,120),selectedTexture);
     GUI.DrawTexture(new Rect(360,20,120,120),selectedTexture);
    }
    else if(extraint == 2)
    {
     GUI.DrawTexture(new Rect(120,20,120,120),selectedTexture);
     GUI.DrawTexture(new Rect(480,20,120,120),selectedTexture);
    }
    else if(extraint == 3)
    {
     GUI.DrawTexture(new Rect(240,20,120,120),selectedTexture);
     GUI.DrawTexture(new Rect(480,20,120,120),selectedTexture);
    }
    } // end of extra parts
    else if(scrollmenu == 12) // inner rims // type = 4
    {
    GUI.DrawTexture(new Rect(0,0,120,20),scrollmenusisorstexture);
    if(GUI.Button(new Rect(0, itemsy, 120, 120), scrollmenubackt))
    {
    scrollmenu = 1;
    rotateto = bikelook;
      walkingx = 0;
      walkingy = - 1.56f;
      walkingz = - 5.34f;
    }
    // Def restores the default psalidiobj mesh and hides psalidi2 before bikechanges moves psalidi
    // back to x 0.
    if(GUI.Button(new Rect(120, itemsy, 120, 120), "Def"))
    {
     psalidiaint = 0;
     psalidi2.SetActive(false);
     ((MeshFilter)psalidiobj.GetComponent(typeof(MeshFilter))).mesh = psalididefmesh1;
    bikechanges();
    }
    if(GUI.Button(new Rect(240, itemsy, 120, 120), "psalidia1"))
    {
    // The psalidi options need extra1 hidden (extraint 1 or 3); otherwise the click is ignored.
    // They switch to psalidi2 by clearing psalidiobj's mesh, and bikechanges shifts psalidi to 0.4
    // or 0.8.
    if(extraint == 1 || extraint == 3)
    {
     psalidiaint = 1;
     psalidi2.SetActive(true);
     ((MeshFilter)psalidiobj.GetComponent(typeof(MeshFilter))).mesh = null;
    bikechanges();
    }
    }
    if(GUI.Button(new Rect(360, itemsy, 120, 120), "psalidia2"))
    {
    if(extraint == 1 || extraint == 3)
    {
     psalidiaint = 2;
     psalidi2.SetActive(true);
     ((MeshFilter)psalidiobj.GetComponent(typeof(MeshFilter))).mesh = null;
    bikechanges();
    }
    }
    }
    else if(scrollmenu == 13) // color paint
    {
     // Paint menu sections: main color at 120 to 960, color type at 1080 to 1440, metal parts at
     // 1560 to 1920, and secondary color at 2040 to 2400. Preset colors are written to the
     // materials here directly, free and without bikechanges. Only the custom buttons go through
     // the editor and cost money.
     GUI.DrawTexture(new Rect(120,0,960,140),scrollmenubikemaincolortexture);
     GUI.DrawTexture(new Rect(1080,0,480,140),scrollmenubikecolortypetexture);
     GUI.DrawTexture(new Rect(1560,0,480,140),scrollmenubikemetalpartscolortexture);
     GUI.DrawTexture(new Rect(2040,0,480,140),scrollmenuextrascolortexture);
     if(GUI.Button(new Rect(0, itemsy, 120, 120), scrollmenubackt))
     {
      scrollmenu = 1;
      rotateto = bikelook;
      walkingx = 0;
      walkingy = - 1.56f;
      walkingz = - 5.34f;
     }
     // A main color preset also resets the finish to gloss, with gloss shininess and the graphite
     // specular color. checkcolortype then reports colortype 1 and colorptype 1.
     if(GUI.Button(new Rect(120, itemsy, 120, 120), scrollmenucolor_red))
     {
      walkingx = 4.98f;
      walkingy = - 1.73f;
      walkingz = - 4.98f;
      bikecolormain.SetFloat("_Shininess" , 0.04968225f);
      bikecolormain.color = new Color32(144,25,25,255);
      bikecolormain.SetColor("_SpecColor" , new Color32(50,50,50,255));
     }
     if(GUI.Button(new Rect(240, itemsy, 120, 120), scrollmenucolor_blue))
     {
      walkingx = 4.98f;
      walkingy = - 1.73f;
      walkingz = - 4.98f;
      bikecolormain.SetFloat("_Shininess" , 0.04968225f);
      bikecolormain.color = new Color32(25,36,144,255);
      bikecolormain.SetColor("_SpecColor" , new Color32(50,50,50,255));
     }
     if(GUI.Button(new Rect(360, itemsy, 120, 120), scrollmenucolor_gold))
     {
      walkingx = 4.98f;
      walkingy = - 1.73f;
      walkingz = - 4.98f;
      bikecolormain.SetFloat("_Shininess" , 0.04968225f);
      bikecolormain.color = new Color32(182,167,49,255);
      bikecolormain.SetColor("_SpecColor" , new Color32(50,50,50,255));
     }
     if(GUI.Button(new Rect(480, itemsy, 120, 120), scrollmenucolor_green))
     {
      walkingx = 4.98f;
      walkingy = - 1.73f;
      walkingz = - 4.98f;
      bikecolormain.SetFloat("_Shininess" , 0.04968225f);
      bikecolormain.color = new Color32(44,186,51,255);
      bikecolormain.SetColor("_SpecColor" , new Color32(50,50,50,255));
     }
     if(GUI.Button(new Rect(600, itemsy, 120, 120), scrollmenucolor_white))
     {
      walkingx = 4.98f;
      walkingy = - 1.73f;
      walkingz = - 4.98f;
      bikecolormain.SetFloat("_Shininess" , 0.04968225f);
      bikecolormain.color = new Color32(219,219,219,255);
      bikecolormain.SetColor("_SpecColor" , new Color32(50,50,50,255));
     }
     if(GUI.Button(new Rect(720, itemsy, 120, 120), scrollmenucolor_black))
     {
      walkingx = 4.98f;
      walkingy = - 1.73f;
      walkingz = - 4.98f;
      bikecolormain.SetFloat("_Shininess" , 0.04968225f);
      bikecolormain.color = new Color32(17,17,17,255);
      bikecolormain.SetColor("_SpecColor" , new Color32(50,50,50,255));
     }
     if(GUI.Button(new Rect(840, itemsy, 120, 120), scrollmenucolor_carbon))
     {
      walkingx = 4.98f;
      walkingy = - 1.73f;
      walkingz = - 4.98f;
      bikecolormain.SetFloat("_Shininess" , 0.04968225f);
      bikecolormain.color = new Color32(36,36,36,255);
      bikecolormain.SetColor("_SpecColor" , new Color32(50,50,50,255));
     }
     // Custom main color opens the editor with id 6; the material changes only when Apply runs
     // bikechanges.
     if(GUI.Button(new Rect(960, itemsy, 120, 120), scrollmenucolort))
     {
      walkingx = 4.98f;
      walkingy = - 1.73f;
      walkingz = - 4.98f;
      customcolorid = 6;
      itemcost = 100;
      customcoloreditor = true;
     }
     // Finish buttons set shininess and specular. Gloss and mate use the gloss and matte shininess
     // with graphite specular, and chrome uses 0.001. checkcolortype maps these to colortype 1, 2
     // and 3.
     if(GUI.Button(new Rect(1080, itemsy, 120, 120), scrollmenutype_gloss))
     {
      walkingx = 1.93f;
      walkingy = - 1.27f;
      walkingz = - 4.65f;
      bikecolormain.SetFloat("_Shininess" , 0.04968225f);
      bikecolormain.SetColor("_SpecColor" , new Color32(50,50,50,255));
     }
     // Pearl keeps the current finish, except that matte is switched to gloss. It then opens the
     // editor with id 7, so Apply writes the slider color into the specular color, and any
     // non-graphite value makes colorptype 2.
     if(GUI.Button(new Rect(1200, itemsy, 120, 120), scrollmenutype_pearl))
     {
      walkingx = 1.02f;
      walkingy = - 1.81f;
      walkingz = - 5.91f;
      if(colortype == 2)
      {
      bikecolormain.SetFloat("_Shininess" , 0.04968225f);
      }
      // 50 50 50 = graphite: stock
      customcolorid = 7;
      itemcost = 100;
      customcoloreditor = true;
     }
     if(GUI.Button(new Rect(1320, itemsy, 120, 120), scrollmenutype_mate))
     {
      walkingx = 1.93f;
      walkingy = - 1.27f;
      walkingz = - 4.65f;
      bikecolormain.SetFloat("_Shininess" , 1);
      bikecolormain.SetColor("_SpecColor" , new Color32(50,50,50,255));
     }
     if(GUI.Button(new Rect(1440, itemsy, 120, 120), scrollmenutype_chrome))
     {
      walkingx = 1.88f;
      walkingy = - 1.41f;
      walkingz = - 5.03f;
      bikecolormain.SetColor("_SpecColor" , new Color32(50,50,50,255));
      bikecolormain.SetFloat("_Shininess" , 0.001f);
     }
     // Metal part presets set bikecolormetal directly; the custom button uses editor id 8.
     if(GUI.Button(new Rect(1560, itemsy, 120, 120), scrollmenucolor_silver))
     {
      walkingx = 1.48f;
      walkingy = - 1.18f;
      walkingz = - 4.48f;
      bikecolormetal.color = new Color32(200,200,200,255);
     }
     if(GUI.Button(new Rect(1680, itemsy, 120, 120), scrollmenucolor_black))
     {
      walkingx = 1.48f;
      walkingy = - 1.18f;
      walkingz = - 4.48f;
      bikecolormetal.color = new Color32(32,32,32,255);
     }
     if(GUI.Button(new Rect(1800, itemsy, 120, 120), scrollmenucolor_gold))
     {
      walkingx = 1.48f;
      walkingy = - 1.18f;
      walkingz = - 4.48f;
      bikecolormetal.color = new Color32(199,201,55,255);
     }
     if(GUI.Button(new Rect(1920, itemsy, 120, 120), scrollmenucolort))
     {
      walkingx = 1.48f;
      walkingy = - 1.18f;
      walkingz = - 4.48f;
      customcolorid = 8;
      itemcost = 100;
      customcoloreditor = true;
     }
     // Secondary presets set bikecolor2's color and carbon flag, then call bikechanges so the flag
     // adds or removes carbontexture. Real carbon uses a light grey tint (220) under the texture.
     if(GUI.Button(new Rect(2040, itemsy, 120, 120), scrollmenucolor_silver))
     {
      walkingx = -0.51f;
      walkingy = - 1.2f;
      walkingz = - 6.52f;
      bikecolor2.color = new Color32(220,220,220,255);
      bikecolor2carbonint = 0;
      bikechanges();
     }
     if(GUI.Button(new Rect(2160, itemsy, 120, 120), scrollmenucolor_black))
     {
      walkingx = -0.51f;
      walkingy = - 1.2f;
      walkingz = - 6.52f;
      bikecolor2.color = new Color32(16,16,16,255);
      bikecolor2carbonint = 0;
      bikechanges();
     }
     if(GUI.Button(new Rect(2280, itemsy, 120, 120), scrollmenucolor_carbon_real))
     {
      walkingx = -0.51f;
      walkingy = - 1.2f;
      walkingz = - 6.52f;
      bikecolor2.color = new Color32(220,220,220,255);
      bikecolor2carbonint = 1;
      bikechanges();
     }
     if(GUI.Button(new Rect(2400, itemsy, 120, 120), scrollmenucolort))
     {
      walkingx = -0.51f;
      walkingy = - 1.2f;
      walkingz = - 6.52f;
      customcolorid = 9;
      itemcost = 100;
      customcoloreditor = true;
     }
    } // end of colors menu
    else if(scrollmenu == 14) // legs here
    {
    } // end of legs menu
    else if(scrollmenu == 15) // connectors here
    {
    } // end of connectors menu
    else if(scrollmenu == 61) // rims colors
    {
    // Rim color page: inner rim at 120 to 480, outer rim at 600 to 960, and ring texture at 1080
    // to 1200. Back returns to the rims menu and its camera offset.
    GUI.DrawTexture(new Rect(120,0,480,140),scrollmenuinnercolortexture);
    GUI.DrawTexture(new Rect(600,0,480,140),scrollmenuoutercolortexture);
    GUI.DrawTexture(new Rect(1080,0,240,140),scrollmenutypecolortexture);
    if(GUI.Button(new Rect(0, itemsy, 120, 120), scrollmenubackt))
    {
    scrollmenu = 6;
    rotateto = bikesuspensionlook;
      walkingx = 1.15f;
      walkingy = - 0.81f;
      walkingz = - 2.91f;
    }
    //
    // rims inner colored metal
    if(GUI.Button(new Rect(120, itemsy, 120, 120), scrollmenucolor_silver))
    {
     // Inner and outer presets are bought through the dialog each time (items 23 to 28), since
     // marketstorebuy writes the color into the material with no flag to remember it.
     itemid = 23;
     itemcost = 20;
     itemdescription = "Silver Inner Rim";
     itemdescription2 = "Warning:You have to pay again everytime you paint your bike";
     itemdescription3 = string.Empty;
     store = true;
    }
    if(GUI.Button(new Rect(240, itemsy, 120, 120), scrollmenucolor_black))
    {
     itemid = 24;
     itemcost = 20;
     itemdescription = "Black Inner Rim";
     itemdescription2 = "Warning:You have to pay again everytime you paint your bike";
     itemdescription3 = string.Empty;
     store = true;
    }
    if(GUI.Button(new Rect(360, itemsy, 120, 120), scrollmenucolor_gold))
    {
     itemid = 25;
     itemcost = 20;
     itemdescription = "Gold Inner Rim";
     itemdescription2 = "Warning:You have to pay again everytime you paint your bike";
     itemdescription3 = string.Empty;
     store = true;
    }
    // Custom inner and outer rim colors open the editor with ids 4 and 5. These buttons never open
    // the dialog, so itemid and the descriptions keep their previous values.
    if(GUI.Button(new Rect(480, itemsy, 120, 120), scrollmenucolort))
    {
    itemcost = 100;
    customcoloreditor = true;
    customcolorid = 4;
    }
    //
    // rims outer colored metal
    if(GUI.Button(new Rect(600, itemsy, 120, 120), scrollmenucolor_silver))
    {
     itemid = 26;
     itemcost = 20;
     itemdescription = "Silver Outer Rim";
     itemdescription2 = "Warning:You have to pay again everytime you paint your bike";
     itemdescription3 = string.Empty;
     store = true;
    }
    if(GUI.Button(new Rect(720, itemsy, 120, 120), scrollmenucolor_black))
    {
     itemid = 27;
     itemcost = 20;
     itemdescription = "Black Outer Rim";
     itemdescription2 = "Warning:You have to pay again everytime you paint your bike";
     itemdescription3 = string.Empty;
     store = true;
    }
    if(GUI.Button(new Rect(840, itemsy, 120, 120), scrollmenucolor_gold))
    {
     itemid = 28;
     itemcost = 20;
     itemdescription = "Gold Outer Rim";
     itemdescription2 = "Warning:You have to pay again everytime you paint your bike";
     itemdescription3 = string.Empty;
     store = true;
    }
    if(GUI.Button(new Rect(960, itemsy, 120, 120), scrollmenucolort))
    {
    itemcost = 100;
    customcoloreditor = true;
    customcolorid = 5;
    }
    //
    // rims power palying
    if(GUI.Button(new Rect(1080, itemsy, 120, 120), scrollmenutype_metal))
    {
    // The ring texture choice is free and immediate: 0 selects rimringt1 and 1 selects rimringt2.
    rimringtextureint = 0;
    bikechanges();
    }
    if(GUI.Button(new Rect(1200, itemsy, 120, 120), scrollmenutype_mat))
    {
    rimringtextureint = 1;
    bikechanges();
    }
    }
    // From here on, widgets use design-space screen coordinates again, so the slider panels stay
    // fixed while the strip scrolls.
    GUI.EndScrollView();
    // The RGB editor exists only in the lights, paint and rim color menus. In other menus neither
    // the editor nor the preview sprite is updated, so both keep their last state.
    if(scrollmenu == 9 || scrollmenu == 61 || scrollmenu == 13)
    {
     if(customcoloreditor)
     {
     customcolorsprite.SetActive(true);
     // Three sliders from 0 to 255. The preview sprite is tinted with the same truncated byte
     // values that bikechanges will use.
     colorsliderr = GUI.HorizontalScrollbar(new Rect(595 , 50, 193, 40), colorsliderr , 0 , 0, 255);
     colorsliderg = GUI.HorizontalScrollbar(new Rect(595 , 98, 193, 40), colorsliderg , 0 , 0, 255);
     colorsliderb = GUI.HorizontalScrollbar(new Rect(595 , 146, 193, 40), colorsliderb , 0 , 0, 255);
     ((SpriteRenderer)customcolorsprite.GetComponent(typeof(SpriteRenderer))).color = new Color32((byte)colorsliderr,(byte)colorsliderg,(byte)colorsliderb,(byte)255);
      GUI.Label(new Rect(595 , 10, 200, 30), "Paint Cost:" + itemcost + "$");
      if(GUI.Button(new Rect(595, 200, 40, 20), "Apply"))
      {
       // Apply does nothing without enough money. On success it charges itemcost and lets
       // bikechanges write the slider color to the target named by customcolorid. It then
       // refreshes colortype and clears customcolorid, so later bikechanges calls leave that color
       // alone.
       if(money >= itemcost)
       {
       money -= itemcost;
       bikechanges();
       checkcolortype();
       customcolorid = 0;
       customcoloreditor = false;
       }
      }
     }
     else
     {
      customcolorsprite.SetActive(false);
     }
    } // color red mini slider menu
    // Both labels share one rect; the HP line differs only by the "style1" skin style.
    if(scrollmenu == 1)
    {
    GUI.Label(new Rect(530 , 270, 100, 20), bikecc + "cc");
    GUI.Label(new Rect(530 , 270, 100, 20), bikehp + "HP",GUI.skin.GetStyle("style1"));
    }
    else if(scrollmenu == 2)
    {
    GUI.Label(new Rect(530 , 270, 100, 20), bikecc + "cc");
    GUI.Label(new Rect(530 , 270, 100, 20), bikehp + "HP",GUI.skin.GetStyle("style1"));
    }
    // Custom gear sliders for the gearbox menu, using the same fields and the same 10 to 100 range
    // as the laptop wizard, shown while shopcustomgear is 1.
    if(scrollmenu == 4 && shopcustomgear == 1)
    {
    GUI.Label(new Rect(595 , 30, 193, 47), "Custom Gearbox..");
    if(bikegearbox == 1)
    {
    bikegear1 = GUI.HorizontalScrollbar(new Rect(595 , 50, 193, 40), bikegear1 , 0 , 10.0f, 100.0f);
    bikegear2 = GUI.HorizontalScrollbar(new Rect(595 , 98, 193, 40), bikegear2 , 0 , 10.0f, 100.0f);
    bikegear3 = GUI.HorizontalScrollbar(new Rect(595 , 146, 193, 40), bikegear3 , 0 , 10.0f, 100.0f);
    }
    else if(bikegearbox == 2)
    {
    bikegear1 = GUI.HorizontalScrollbar(new Rect(595 , 50, 193, 40), bikegear1 , 0 , 10.0f, 100.0f);
    bikegear2 = GUI.HorizontalScrollbar(new Rect(595 , 98, 193, 40), bikegear2 , 0 , 10.0f, 100.0f);
    bikegear3 = GUI.HorizontalScrollbar(new Rect(595 , 146, 193, 40), bikegear3 , 0 , 10.0f, 100.0f);
    bikegear4 = GUI.HorizontalScrollbar(new Rect(595 , 194, 193, 40), bikegear4 , 0 , 10.0f, 100.0f);
    }
    else if(bikegearbox == 3)
    {
    bikegear1 = GUI.HorizontalScrollbar(new Rect(595 , 50, 193, 40), bikegear1 , 0 , 10.0f, 100.0f);
    bikegear2 = GUI.HorizontalScrollbar(new Rect(595 , 98, 193, 40), bikegear2 , 0 , 10.0f, 100.0f);
    bikegear3 = GUI.HorizontalScrollbar(new Rect(595 , 146, 193, 40), bikegear3 , 0 , 10.0f, 100.0f);
    bikegear4 = GUI.HorizontalScrollbar(new Rect(595 , 194, 193, 40), bikegear4 , 0 , 10.0f, 100.0f);
    bikegear5 = GUI.HorizontalScrollbar(new Rect(595 , 242, 193, 40), bikegear5 , 0 , 10.0f, 100.0f);
    bikegear6 = GUI.HorizontalScrollbar(new Rect(595 , 290, 193, 40), bikegear6 , 0 , 10.0f, 100.0f);
    }
    }
    if(scrollmenu == 3)
    {
    if(shopcustomsusp == 1)
    {
    GUI.Label(new Rect(595 , 250, 193, 47), "Custom Susp..");
    // Custom height slider from -0.3 to 0.15, written straight into the target that the animation
    // below follows.
    bsuspension = GUI.HorizontalScrollbar(new Rect(595 , 274, 193, 47), bsuspension , 0 , -0.3f, 0.15f);
    }
    // The body moves only while this menu is drawn. Leaving the suspension menu stops the easing
    // wherever it is, and the stored bsuspension takes effect when the menu opens again.
    suspensionmoveanim();
    }
   }
  }
 }
 }

 /// <summary>
 /// Eases bikebody's local Y toward bsuspension by the fraction Time.deltaTime of the remaining gap
 /// per call. From 0 toward -0.12 with deltaTime 0.02, one call gives -0.0024. The gap shrinks with
 /// each call but is never exactly closed.
 /// </summary>
 public virtual void suspensionmoveanim () 
 {
 float lerp = Mathf.Lerp(bikebody.transform.localPosition.y , bsuspension , Time.deltaTime);
 Vector3 lerpvalues = bikebody.transform.localPosition;
 lerpvalues.y = lerp;
 bikebody.transform.localPosition = lerpvalues;
 }
}
