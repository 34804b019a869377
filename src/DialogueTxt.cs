/*
 * Picks the dialogue text for the game's current scene and line, and for English also the voice
 * clip, and pushes them into a DialogueScript and an AudioSource on the same GameObject. Start
 * caches both components and copies the global language into a field shown in the Inspector. Every
 * Update writes that field back to the global and calls the method for that language. Each
 * language method tests GameVariables.scene against a run of exact scene values and, inside the
 * block that matches, switches on GameVariables.line to set lineText and, in English only,
 * nextVoice.clip. The assignment repeats every frame, so the text on screen follows whatever scene
 * and line other code sets, and a few cases move GameVariables.line forward themselves to skip an
 * entry.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Must share its GameObject with a DialogueScript and an AudioSource. Start fetches both with
/// GetComponent and the cases below dereference them, so if either component is missing, the first
/// frame whose scene and line match a case throws a NullReferenceException, and it throws again on
/// every later frame that matches.
/// </summary>
public class DialogueTxt : MonoBehaviour {

    //**DIALOGUE LINES**
    

    private DialogueScript refScript;
    

    /// <summary>
    /// Public, so it appears in the Inspector, but Start overwrites any serialized value with
    /// GameVariables.language. From then on this field decides the language, because Update copies
    /// it into the global every frame. Setting it to 0 (English) or 1 (Japanese) while the game
    /// runs switches language on the next frame.
    /// </summary>
    public int languageDebug;

    /// <summary>
    /// Receives the voice clip for the current English line. Start replaces any Inspector
    /// assignment with the AudioSource found on this GameObject. This class only sets the clip and
    /// never starts playback. Japanese cases never touch it, so a clip set during English lines
    /// stays on the source after the language changes.
    /// </summary>
    public AudioSource nextVoice;

    /// <summary>
    /// Unity calls Start once, before the first Update, so refScript, languageDebug and nextVoice
    /// are all set before Update first reads them.
    /// </summary>
    void Start () {

        //Get Dialogue Script
        refScript = GetComponent<DialogueScript>();

        

        // Seeds the field from the global. Without this, the first Update would write the
        // Inspector value back over GameVariables.language and so reset whatever language was
        // already chosen.
        languageDebug = GameVariables.language;

        // If there is no AudioSource, this stays null, and the first English case that assigns a
        // clip throws. Japanese cases never read it, so they would still run.
        nextVoice = GetComponent<AudioSource>();
    }
	

	/// <summary>
	/// Runs every frame: it syncs the language, then rewrites the line text for the current scene
	/// and line. Nothing is cached between frames. While scene and line stay the same, the same
	/// string and, in English, the same Resources.Load call are applied again on every frame. Any
	/// other write to lineText is replaced on the next frame in which scene and line match a case
	/// here.
	/// </summary>
	void Update () {

    // The sync only goes one way. languageDebug reads the global only once, in Start, so any
    // change other code makes to GameVariables.language afterwards is undone here on the next
    // frame. To change language at runtime, set languageDebug instead.
    GameVariables.language = languageDebug;

    // Only 0 and 1 are handled. For any other value neither method runs, so lineText and
    // nextVoice.clip keep whatever the last handled frame left, and the screen freezes on that
    // line.
    switch(GameVariables.language){

      // 0 selects the method that sets both text and voice clip.
      case 0:

      EnglishTxtUpdate();

      break;

      // 1 selects the method that sets text only and leaves nextVoice.clip as it was.
      case 1:

      JapaneseTxtUpdate();

      break;



    }

    }

    /// <summary>
    /// The scene blocks below are separate if statements, not else-ifs. Their scene values are all
    /// different, so at most one block matches in any frame, and their order has no effect. Scenes
    /// are compared with ==, so a fractional scene such as 1.6f matches only when the stored value
    /// is exactly equal to that literal. A scene or line with no block or case, such as scene 11,
    /// leaves lineText and nextVoice.clip exactly as the previous frame set them.
    /// </summary>
    void EnglishTxtUpdate(){
    //**SCENE 1.0: The Mission**
    if(GameVariables.scene == 1){
      //Line 1: Events of the planet Greicia

          switch(GameVariables.line){


            case 1:
            refScript.lineText = "What's our current situation?";
            // Resources.Load takes a path relative to a Resources folder, with no file extension.
            // It yields null when no AudioClip exists at that path, which leaves the source with
            // no clip for this line.
            nextVoice.clip = Resources.Load<AudioClip>("ENVO/anosova_s101");
            break;

            case 2:
            refScript.lineText = "The enemy is putting out heavy resistance and is taking hostages.";
            nextVoice.clip = Resources.Load<AudioClip>("ENVO/anosova_s102");
            break;

            case 3:
            refScript.lineText = "In addition, our spies have reported seeing their leader atop the communications tower.";
            nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s102");
            break;

            case 4:
            refScript.lineText = "All right. You four are to rescue as many hostages as you can, any means neccesary.";
            nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s103");
            break;

            case 5:
            refScript.lineText = "I'll deal with Scholz myself.";
            nextVoice.clip = Resources.Load<AudioClip>("ENVO/anosova_s103");
            break;

            case 6:
            refScript.lineText = "Octavius, are you sure?";
            nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s104");
            break;

            case 7:
            refScript.lineText = "...I don't want anymore of my people being sacrified. Now go. That's an order!";
            nextVoice.clip = Resources.Load<AudioClip>("ENVO/anosova_s104");
            break;

            case 8:
            refScript.lineText = "Yes sir!";
            nextVoice.clip = null;
            break;
            

            case 10:
            refScript.lineText = "We're going to end this. Right. Now.";
            break;


          }

    }



    //**SCENE 1.5: The Past Returns**
    if(GameVariables.scene == 1.5f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "So, this is the planet Grecia. It’s really nice here.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s101");
        break;

        case 2:
        refScript.lineText = "It really is.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s102");
        break;

        case 3:
        refScript.lineText = "This castle is where my brother and I were raised. My mother is the reigning monarch.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/arnie_s103");
        break;

        case 4:
        refScript.lineText = "That sounds like a nice setup.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/arnie_s103-2");
        break;

        case 5:
        refScript.lineText = "That said: Rilassare, where do you live?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/rilassare_s101");
        break;

        case 6:
        refScript.lineText = "I study at Byzantium University. Since I’m from Norda, I was in the dorms.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s505");
        break;

        case 7:
        refScript.lineText = "Makes sense. You'll have to show us some time.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/noel_s101");
        break;

        case 8:
        refScript.lineText = "Welcome home, your highness. How was your excursion?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s104");
        break;

        case 9:
        refScript.lineText = "It's been a long time, you two.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s105");
        break;

        case 10:
        refScript.lineText = "I trust you've been taking care of things?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/abigail_s101");
        break;

        case 11:
        refScript.lineText = "It's our job to keep everything in order!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/abigail_s102");
        break;

        case 12:
        refScript.lineText = "By the way, are those three Terrans?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s106");
        break;

        case 13:
        refScript.lineText = "Ah, right. Everyone, I’d like you to meet my maids, Noel and Abigail. They also attend Byzantium University.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s102");
        break;

        case 14:
        refScript.lineText = "Neat.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/violet_s101");
        break;

        case 15:
        refScript.lineText = "I'm sure you'll go far.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/violet_s102");
        break;

        case 16:
        refScript.lineText = "Say, Lura. Weren't you going to say hi to your mother?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s107");
        break;

        case 17:
        refScript.lineText = "Yeah. The throne room is on the upper levels. Hey, can you gals show them around the palace?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/abigail_s103");
        break;

        case 18:
        refScript.lineText = "With pleasure.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/noel_s102");
        break;

        case 19:
        refScript.lineText = "Follow me, please.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s108");
        break;

        case 20:
        refScript.lineText = "Hey, Lloyd. Sorry to have to seperate you and Violet, but I'm pretty sure my Mom's gonna want to meet you.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s103");
        break;


        case 21:
        refScript.lineText = "OK. Lead the way.";
        nextVoice.clip = null;
        break;


        // First case after the gap. It sets only text, so nextVoice.clip is still the null from
        // case 21 if that was the last case to run.
        case 26:
        refScript.lineText = "...The most heavily affected areas should be top priority.";
        break;

        case 27:
        refScript.lineText = "But make sure the other areas have personell as well. Recovery needs to be steady after-";
        break;

        case 28:
        refScript.lineText = "... ...We'll continue this later. Please return to your post.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/guy_s102");
        break;

        // Sets only lineText, so the clip case 28 loaded stays on the source during this line too.
        case 29:
        refScript.lineText = "As you wish.";
        break;

        case 30:
        refScript.lineText = "... ... ...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s109");
        break;


        case 31:
        refScript.lineText = "...Hi, Mom. I'm home.";
        nextVoice.clip = null;
        break;

        case 32:
        refScript.lineText = "I'm so glad you're safe.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s110");
        break;

        case 33:
        refScript.lineText = "Same here, Mom.";
        nextVoice.clip = null;
        break;

        case 34:
        refScript.lineText = "I imagine Rilassare didn't take long to find you?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s112");
        break;

        case 35:
        refScript.lineText = "Nah. It was just a couple days.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s113");
        break;

        case 36:
        refScript.lineText = "Besides, I had my friend Lloyd helping me out.";
        nextVoice.clip = null;
        break;

        case 37:
        refScript.lineText = "That monkey behind you? I thought he was a pet.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s104");
        break;


        case 38:
        refScript.lineText = "Well, your majesty, there was a bit of a... mishap a year ago.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s105");
        break;

        case 39:
        refScript.lineText = "I had to chase Lura halfway around the world to get her back from terrorists.";
        nextVoice.clip = null;
        break;

        case 40:
        // Cases 40, 41 and 42 set no clip, so the null from case 39 carries through all three
        // until case 43 loads a new one.
        refScript.lineText = "My word! Maybe suppressing her memories was overkill... I owe you my gratitude.";

        break;

        case 41:
        refScript.lineText = "There’s going to be a ball tonight to celebrate the end of the war if you wish to attend.";

        break;


        case 42:
        refScript.lineText = "Tonight? Octavius is off on royal buisness, isn't he?";
        break;

        case 43:
        refScript.lineText = "Lura... I don't know how to put this... Octavius...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s106");
        break;

        case 44:
        refScript.lineText = "...My God.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s115");
        break;

        case 45:
        refScript.lineText = "Oh... I see.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s116");
        break;

        case 46:
        refScript.lineText = "Mom. If you'd excuse me.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s107");
        break;





        case 47:
        refScript.lineText = "...Wow. ...I'm so sorry for your loss...";
        nextVoice.clip = null;
        break;







      }

    }

    //**Scene 1.6 The Drums of Doom Beat Again**

    if(GameVariables.scene == 1.6f){

      switch(GameVariables.line){


        case 1:
        refScript.lineText = "Phew! Didn't think we'd get this much hospitality.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/violet_s103");
        break;

        case 2:
        refScript.lineText = "Tell me about it!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/violet_s104");
        break;

        case 3:
        refScript.lineText = "The whole time they were asking about your adventure.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s109");
        break;

        case 4:
        refScript.lineText = "Hehhehheh... Hopefully we can settle down and raise a family.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/violet_s105");
        break;

        case 5:
        refScript.lineText = "...I'd actually like that.";
        nextVoice.clip = null;
        break;


        case 6:
        refScript.lineText = "... ...!!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/violet_s106");
        break;

        case 7:
        refScript.lineText = "What is it?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s110");
        break;

        case 8:
        refScript.lineText = "Tell the queen to close the gates.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s111");
        break;

        case 9:
        refScript.lineText = "He's back.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/kronos_s101");
        break;

        case 10:
        refScript.lineText = "Oh, how nice of you to remember me.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s112");
        break;

        case 11:
        refScript.lineText = "I thought I smelled radiation. Kronos.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/kronos_s102");
        break;

        case 12:
        refScript.lineText = "Let's just dispense the pleasantries, Lloyd Zaru.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/kronos_s103");
        break;

        case 13:
        refScript.lineText = "You're going to leave this planet or you'll die with it.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s117");
        break;

        case 14:
        refScript.lineText = "What's going on?!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s113");
        break;

        case 15:
        refScript.lineText = "STAY BACK!!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/kronos_s104");
        break;

        case 16:
        refScript.lineText = "We will begin picking apart this planet's infrastructure soon.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/kronos_s105");
        break;

        case 17:
        refScript.lineText = "And after that, the planet itself will become our power source.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s114");
        break;

        case 18:
        refScript.lineText = "...Meaning...?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s118");
        break;

        case 19:
        refScript.lineText = "You plan on draining the ki of the planet?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s115");
        break;

        case 20:
        refScript.lineText = "Wait... The planet is a living being too?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s119");
        break;

        case 21:
        refScript.lineText = "Essentially, yes.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s116");
        break;

        case 22:
        refScript.lineText = "Oh. Okay.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s117");
        break;

        case 23:
        refScript.lineText = "I won't let that happen!";
        nextVoice.clip = null;
        break;

        case 24:
        refScript.lineText = "";
        break;


        case 26:
        refScript.lineText = "You won last time because of skill? You are dead wrong.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s120");
        break;

        case 27:
        refScript.lineText = "Lloyd! Are you all right?!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s118");
        break;

        case 28:
        refScript.lineText = "Damn it... I'm gonna have to fight them again...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s119");
        break;

        case 29:
        refScript.lineText = "Just what I needed on my honeymoon, another brush with death.";
        nextVoice.clip = null;
        break;

        // Sets only text, so the null clip from case 29 stays.
        case 30:
        refScript.lineText = "Hold on a sec. I'm coming with you.";
        break;

        case 31:
        refScript.lineText = "...Lura...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/noel_s103");
        break;

        case 32:
        refScript.lineText = "Are you sure that's a good idea, your highness?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/abigail_s104");
        break;

        case 33:
        refScript.lineText = "The kingdom will turn up its toes if you get yourself killed. I don't think we can afford-";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s121");
        break;

        case 34:
        refScript.lineText = "I HAVE TO DO THIS!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s122");
        break;

        case 35:
        refScript.lineText = "It's just... My brother died protecting this planet.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s123");
        break;

        case 36:
        refScript.lineText = "I could've saved him if I just put my foot down a year ago.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s124");
        break;

        case 37:
        refScript.lineText = "I refuse to be the good girl doing nothing anymore.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/rilassare_s102");
        break;

        case 38:
        refScript.lineText = "...Well... With Octavius gone, I guess now you’re now the good girl doing something.";
        nextVoice.clip = null;
        break;

        // Sets only text, so the null clip from case 38 stays.
        case 39:
        refScript.lineText = "I regret to announce the celebratory ball is over. We need to discuss our war plans.";
        break;

        case 40:
        refScript.lineText = "Meet me in the throne room. You'll be able to teleport to different locations from up there.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s120");
        break;

        case 41:
        refScript.lineText = "You do have combat training, right?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s125");
        break;

        case 42:
        refScript.lineText = "Octavius started training me in magic after a... ...little mishap in my childhood. Let's leave it at that.";
        nextVoice.clip = null;
        break;

        case 43:
        refScript.lineText = "...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s126");
        break;

        case 44:
        refScript.lineText = "Anyway, when you’re ready for me to take the lead, let me know with the Switch Button.";
        nextVoice.clip = null;
        break;



      }
    }

    //**Scene 2.0 Follow the Money**
    if(GameVariables.scene == 2f){

      switch(GameVariables.line){
        case 1:
        // Sets no clip, so it keeps whatever clip the last case before this scene left, and that
        // depends on how the scene was reached.
        refScript.lineText = "If you’re serious about fighting, you should probably keep your eye out.";

        break;

        case 2:
        refScript.lineText = "Keep an eye out for what?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/noel_s105");
        break;

        case 3:
        refScript.lineText = "Upgrades. I can tell from looking that you’re not the most durable guy in the universe.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/noel_s106");
        break;

        case 4:
        GameVariables.line = 5;

        break;

        case 5:
        refScript.lineText = "And Lura must’ve undergone some magical atrophy back on Earth.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s127");
        break;

        case 6:
        refScript.lineText = "Crap! I forgot about that.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/noel_s107");
        break;

        case 7:
        refScript.lineText = "Not to worry, there are items that will boost your strength scattered throughout the planet.";
        nextVoice.clip = null;
        break;

        case 8:
        refScript.lineText = "Got it! Thanks!";
        nextVoice.clip = null;
        break;



        case 12:
        refScript.lineText = "You've grown up, Lura.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/abigail_s106");
        break;

        case 13:
        refScript.lineText = "To think, in a couple years you might be ready to be Rilassare’s good girl doing something.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s130");
        break;

        case 14:
        refScript.lineText = "I'm 16.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/abigail_s107");
        break;

        case 15:
        refScript.lineText = "True.";
        nextVoice.clip = null;
        break;

        case 18:
        refScript.lineText = "When you're ready to go, stand on that platform.";

        break;

        case 19:
        refScript.lineText = "You'll be able to choose your destination afterwards.";

        break;

        case 22:
        refScript.lineText = "Lura, do you want to lift the supression before you go?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s131");
        break;

        case 23:
        refScript.lineText = "I don't think we have the time for that. Thanks anyway.";
        nextVoice.clip = null;
        break;

        case 24:
        GameVariables.line = 25;
        break;

        case 26:
        refScript.lineText = "Hey, Violet. Sorry to have to run off on...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/violet_s107");
        break;

        case 27:
        refScript.lineText = "Don't. I get it.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s128");
        break;

        case 28:
        refScript.lineText = "Don’t worry, Violet. My ring acts as an emergency retrieval system.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s129");
        break;

        case 29:
        refScript.lineText = "If we get seperated, all we have to do to find each other is press the Bumper Buttons.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/arnie_s104");
        break;

        case 30:
        refScript.lineText = "That's a relief to hear. Don’t want you dying alone on an alien planet.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/violet_s108");
        break;

        case 31:
        refScript.lineText = "...We’ll just wish you good luck!";
        nextVoice.clip = null;
        break;

      }

    }

    //**Scene 3.0 Shines Bright**
    if(GameVariables.scene == 3f){

      // Each of the ten cases here loads or clears a clip, so no line in this scene inherits a
      // clip from before the scene. Case 10 ends the scene with null.
      switch(GameVariables.line){
        case 1:
        refScript.lineText = "You found your way into the plant!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/noel_s201-2");
        break;

        case 2:
        refScript.lineText = "It shouldn't be hard to take out the boss.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s201");
        break;

        case 3:
        refScript.lineText = "Yeah, I wouldn't count on it.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/noel_s202");
        break;

        case 4:
        refScript.lineText = "Oh come on, you've been through worse.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s202");
        break;

        case 5:
        refScript.lineText = "Well, on my last little adventure, there were these unbelievable fighters called Titans.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s203");
        break;

        case 6:
        refScript.lineText = "Since I killed them all, it stands to reason they made more.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/noel_s203");
        break;

        case 7:
        refScript.lineText = "Oh, find me in the Alps!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/abigail_s108");
        break;

        case 8:
        refScript.lineText = "Oooh, don't tempt me.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s301");
        break;

        case 9:
        refScript.lineText = "Hey, I can still make a ki sheild, if it helps.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s204");
        break;

        case 10:
        refScript.lineText = "Hm. That could prove useful.";
        nextVoice.clip = null;
        break;
      }
    }

    //**Scene 4.0 Descent Into Revenge**
    if(GameVariables.scene == 4f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "I... killed them...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s205");
        break;

        case 2:
        refScript.lineText = "Listen, Lura... Don't blame yourself.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s206");
        break;

        case 3:
        refScript.lineText = "They're the ones who pointed the guns at us.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s402");
        break;

        case 4:
        refScript.lineText = "...What would Octavius say if he were still here...?";
        nextVoice.clip = null;
        break;

        case 5:
        refScript.lineText = "...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s403");
        break;

        case 6:
        refScript.lineText = "...Let's keep going. I can feel energy further inside.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s207");
        break;

        case 7:
        refScript.lineText = "Alright! Let's do it!";
        nextVoice.clip = null;
        break;

      }
    }

    //**Scene 5.0: Choice, Memory, Sacrifice**
    if(GameVariables.scene == 5f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "Well, that solves one mystery.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s404");
        break;

        case 2:
        refScript.lineText = "These children... They came here for precious memories... ...not to be used like this...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s406");
        break;

        case 3:
        refScript.lineText = "...We have absolutely no regard for children...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s407");
        break;

        case 4:
        refScript.lineText = "...this shit never ends...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s408");
        break;

        case 5:
        refScript.lineText = "Damn it.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s409");
        break;



        case 6:
        refScript.lineText = "Damn it!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s410");
        break;

        case 7:
        refScript.lineText = "DAMN IT!!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s411");
        break;

        case 8:
        refScript.lineText = "Why does this keep happening...?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s209");
        break;

        case 9:
        refScript.lineText = "I... I really don't know.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s210");
        break;

        case 10:
        refScript.lineText = "Let’s just find the monster doing this and teach them a lesson.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/anosova_s105");
        break;

        case 11:
        refScript.lineText = "You won't have to look far.";
        nextVoice.clip = null;
        break;

        //Anosova Explanation
        case 13:
        refScript.lineText = "It's been a long time, your highness.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s412");
        break;

        case 14:
        refScript.lineText = "Anosova. Why are you doing this?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/anosova_s107");
        break;

        case 15:
        refScript.lineText = "Yes. After Octavius died, I resigned from the royal guard and drifted around as a gun-for-hire.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/anosova_s108");
        break;

        case 16:
        refScript.lineText = "That's when I found him...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s413");
        break;
        
        case 17:
        refScript.lineText = "...Whom?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/anosova_s109");
        break;

        case 18:
        refScript.lineText = "He promised me if I served him faithfully, we could have him back with us in no time.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/anosova_s110");
        break;

        case 19:
        refScript.lineText = "It just requires... fresh ki.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s211");
        break;

        case 20:
        refScript.lineText = "That explains the children.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/anosova_s111");
        break;

        case 21:
        refScript.lineText = "A forbidden ritual exists for sacrificing fresh life to reconstruct dissolved souls.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/anosova_s112");
        break;

        case 22:
        refScript.lineText = "You can have your big brother back, and all you have to do is turn a blind eye and-";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s414");
        break;

        case 23:
        refScript.lineText = "This is a perversion of his memory!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s415");
        break;




        case 24:
        refScript.lineText = "...I’m sorry, Anosova... But you died with him, and you know it. It’s time to put you to rest.";
        nextVoice.clip = null;
        break;


      }
    }

    //**Scene 6: Trust in the Unbreakable Bond**
    if(GameVariables.scene == 6f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "Wow.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s302");
        break;

        case 2:
        refScript.lineText = "This doesn't look like Grecian art.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s303");
        break;

        case 3:
        refScript.lineText = "It seems... ancient. And look at this writing.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s213");
        break;

        case 4:
        refScript.lineText = "Huh. Doesn't look like any language we've ever seen.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s201");
        break;

        case 5:
        refScript.lineText = "What you're seeing here isn't ours.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s304");
        break;

        case 6:
        refScript.lineText = "Octavius?? Is that you?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s202");
        break;

        case 7:
        refScript.lineText = "Lura, if you're seeing this recording...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s305");
        break;

        case 8:
        refScript.lineText = "Oh...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s203");
        break;

        case 9:
        refScript.lineText = "...then I died putting down Scholz's revolt.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s204");
        break;

        case 10:
        refScript.lineText = "I only regret I could've told you this in person, But there's something you should know about this place.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s214");
        break;

        case 11:
        refScript.lineText = "I don't like where this is going.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s205");
        break;


        case 12:
        refScript.lineText = "This was not our people's handiwork.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s206");
        break;

        case 13:
        refScript.lineText = "There was another civilization here before us that we don't know about.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s207");
        break;

        case 14:
        refScript.lineText = "They're gone now, but they were clearly cultured, as much of our knowledge about magic comes from them.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s208");
        break;

        case 15:
        refScript.lineText = "I've come in here once before and found some scrolls of lost spells.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s209");
        break;

        case 16:
        refScript.lineText = "I've put them on a data card for you back home. I... I want... you...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s210");
        break;

        case 17:
        refScript.lineText = "You have to do what you can to survive.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s211");
        break;

        case 18:
        refScript.lineText = "I'm afraid this is the start of something much nastier that I won’t be able to see through to the end.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s212");
        break;

        case 19:
        refScript.lineText = "That's why I asked Mother to let you in here.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s213");
        break;

        case 20:
        refScript.lineText = "I'm sorry I couldn't tell you this when you got home. But just promise you’ll do whatever it takes to stay alive.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s214");
        break;

        case 21:
        refScript.lineText = "...I love you, Lura.";
        nextVoice.clip = null;
        break;


        case 22:
        refScript.lineText = "...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s306");
        break;

        case 23:
        refScript.lineText = "Thank you, brother. We'll put this knowledge to good use.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s215");
        break;

        case 24:
        refScript.lineText = "Just don't keep it all to yourself, OK?";
        nextVoice.clip = null;
        break;





      }
    }



    //**Scene 6.5 Communications Urgent**
    if(GameVariables.scene == 6.5f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "Abigail? What’s going on?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/abigail_s109");
        break;

        case 2:
        refScript.lineText = "You guys need to come back right now.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s216");
        break;

        case 3:
        refScript.lineText = "Shit! Kronos attacked the castle, didn't he?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/abigail_s110");
        break;

        case 4:
        refScript.lineText = "Worse. The university.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s308");
        break;

        case 5:
        refScript.lineText = "We're on our way back right now!";
        nextVoice.clip = null;
        break;

      }
    }

    //**Scene 7: Ever The Optimist**
    if(GameVariables.scene == 7f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "Thank God you're here!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s518");
        break;

        case 2:
        refScript.lineText = "Where's Noel?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/abigail_s112");
        break;

        case 3:
        refScript.lineText = "That's the thing...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s217");
        break;

        case 4:
        refScript.lineText = "Hostages. How many?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/abigail_s113");
        break;

        case 5:
        refScript.lineText = "Four. When you find them, run into them.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/abigail_s114");
        break;

        case 6:
        refScript.lineText = "Lura's ring will activate and send them to the castle.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/abigail_s115");
        break;

        case 7:
        refScript.lineText = "We'll treat them for wounds after that.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/abigail_s116");
        break;

        case 8:
        refScript.lineText = "Hurry!";
        nextVoice.clip = null;
        break;

        //secondary conversation
        case 10:
        refScript.lineText = "Mh mhmhs!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s519");
        break;

        case 11:
        refScript.lineText = "What a relief! She's okay!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s218");
        break;

        case 12:
        refScript.lineText = "Stand back, Lura! I'm gonna cut these ropes!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/noel_s206");
        break;

        case 13:
        refScript.lineText = "Mh! Mmph!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s219");
        break;

        case 14:
        refScript.lineText = "You'd rather be untied the long way?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/noel_s207");
        break;

        case 15:
        refScript.lineText = "Mh mhh mh mmph mm.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s220");
        break;

        case 16:
        refScript.lineText = "...I think she wants to go back like this.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s520");
        break;

        case 17:
        refScript.lineText = "Just like her.";
        nextVoice.clip = null;
        break;

        //Rilassare
        case 19:
        refScript.lineText = "That's all of them. Let's see how they're...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s521");
        break;

        case 20:
        refScript.lineText = "Oh my god! Rilassare! We have to find him!";
        nextVoice.clip = null;
        break;

      }
    }
    //**Scene 8: No Through Away Line**
    if(GameVariables.scene == 8f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "Hey! You all right?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s522");
        break;

        case 2:
        refScript.lineText = "Rilassare... Who did this to you?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/kronos_s107");
        break;

        case 3:
        refScript.lineText = "You're crafty. Interfering with all our plans as you did.";
        break;

        // Empty text with no clip change: the box clears while nextVoice.clip still holds case 2's
        // clip.
        case 4:
        refScript.lineText = "";
        break;

        case 5:
        refScript.lineText = "You've grown into quite the esper, haven't you?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s523");
        break;

        case 6:
        refScript.lineText = "Shut up.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/kronos_s109");
        break;

        case 7:
        refScript.lineText = "In your hopeless search for power, it seems you forgot to fear the inevitable.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s524");
        break;

        case 8:
        refScript.lineText = "I swear...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/kronos_s110");
        break;

        case 9:
        refScript.lineText = "Not that you'd ever rival your brother anyway.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s525");
        break;

        case 10:
        refScript.lineText = "SHUT UP!!!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s526");
        break;

        case 11:
        refScript.lineText = "I'm going to freaking murder him...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s223");
        break;

        case 12:
        refScript.lineText = "For now, let's get him back to the castle before he bleeds out.";
        nextVoice.clip = null;
        break;



      }
    }

    //**Scene 9: A Little Empowerment Is Needed**
    if(GameVariables.scene == 9f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "That was pretty brazen of them. I wonder why they’d go after the university?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s224");
        break;

        case 2:
        refScript.lineText = "Well, either they’re buying time for their remaining operations, or...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s201");
        break;

        case 3:
        refScript.lineText = "They’re afraid of us. Kronos knows I’m an esper, and I’m getting stronger.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s202");
        break;

        case 4:
        refScript.lineText = "He can’t afford to try taking my powers for himself anymore.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s225");
        break;

        case 5:
        refScript.lineText = "Which reminds me, what's an esper?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s203");
        break;

        case 6:
        refScript.lineText = "Espers are chosen ones.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s204");
        break;

        case 7:
        refScript.lineText = "“Blessed” with incredible power thanks to a mutation originating from the gods.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s226");
        break;

        case 8:
        refScript.lineText = "Like your tail?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s204-2");
        break;

        case 9:
        refScript.lineText = "That is my stigma, the mark that proves my ties to the cosmos.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/abigail_s118");
        break;

        case 10:
        refScript.lineText = "Prince Octavius was an esper too. That’s why he was so gung-ho about putting down the revolt.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s227");
        break;

        case 11:
        refScript.lineText = "I see.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s205");
        break;

        case 12:
        refScript.lineText = "Doesn’t change anything. If I had stood up and insisted on fighting with him, I might’ve saved him.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s228");
        break;

        case 13:
        refScript.lineText = "Look, Lura. The past is in the past. Being regretful isn’t going to change the current situation.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s229");
        break;

        case 14:
        refScript.lineText = "So let’s clench our buttcheeks and see this through to the- ...Okay, that came out wrong.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/abigail_s119");
        break;

        case 15:
        refScript.lineText = "Sounds right to me.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s206");
        break;

        case 16:
        refScript.lineText = "I get what you’re saying.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s207");
        break;

        case 17:
        refScript.lineText = "Let’s get going, there’s still gorillas to beat down!";
        nextVoice.clip = null;
        break;



      }
    }

    //**Scene 10: Back To Normal**
    if(GameVariables.scene == 10f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "...Thank God you guys managed to get Noel to safety. I’d hate to think what I’d do if she had gotten killed.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s301");
        break;

        case 2:
        refScript.lineText = "We’ll see to it that never happens.";
        nextVoice.clip = null;
        break;

        // First case after the gap at 3. It sets only text, so the null from case 2 stays.
        case 4:
        refScript.lineText = "How’s his injuries?";

        break;

        case 5:
        refScript.lineText = "Well, he took quite a beating. I’m pretty sure he’s got a couple broken ribs.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s302");
        break;

        case 6:
        refScript.lineText = "Well at least Kronos didn’t impale him. Trust me, it hurts like hell.";
        nextVoice.clip = null;
        break;

        case 7:
        refScript.lineText = "How are you still alive?!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s303");
        break;

        case 8:
        refScript.lineText = "If I’m being honest, I really don’t know. Guess I just got lucky.";
        nextVoice.clip = null;
        break;

        case 9:
        refScript.lineText = "Well, let’s be more careful in the future, okay?";
        nextVoice.clip = null;
        break;

        case 11:
        refScript.lineText = "So, there’s just three places left to check out.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/violet_s109");
        break;

        case 12:
        refScript.lineText = "Great! Maybe then Kronos will leave us alone for good.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s209");
        break;

        case 13:
        refScript.lineText = "Even if we did defeat Kronos, another enemy would just rise up to take his place.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s210");
        break;

        case 14:
        refScript.lineText = "It’s just how the universe works.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/arnie_s105");
        break;

        case 15:
        refScript.lineText = "Don’t get so mopey, Lura. You’re halfway there.";
        nextVoice.clip = null;
        break;

        // First case after the gap at 16. It sets only text, keeping the null from case 15.
        case 17:
        refScript.lineText = "Lura, I have a favor to ask.";

        break;

        case 18:
        refScript.lineText = "The gymnastics team at the university told me their star performer got hurt and they need a backup.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s501");
        break;

        case 19:
        refScript.lineText = "Me? But I’m not a student.";
        nextVoice.clip = null;
        break;

        case 20:
        refScript.lineText = "We has honorary ties, so it’s fine.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s502");
        break;

        case 21:
        refScript.lineText = "...Well... I’ve always wanted to try it out...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s503");
        break;

        case 22:
        refScript.lineText = "Ah, what the heck? I’ll do it.";
        nextVoice.clip = null;
        break;

      }
    }

    // Tested after scene 10 here but after scene 20.3 in the Japanese method. Each scene value
    // matches only one block, so the placement has no effect.
    if(GameVariables.scene == 10.5f){

      switch(GameVariables.line){
        case 10:
        refScript.lineText = "Huh. There's a library down here. Wonder what this is about.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s513");
        break;

        case 11:
        refScript.lineText = "Hey, look at this. 'War Records'... ";
        nextVoice.clip = null;
        break;

        case 12:
        refScript.lineText = "Think you'll find something about your brother in here?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s514");
        break;

        case 13:
        refScript.lineText = "I don't know. These records look like they're incomplete. Still...";
        nextVoice.clip = null;
        break;

        case 14:
        refScript.lineText = "Maybe we can find something else that's useful?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s516");
        break;

        case 15:
        refScript.lineText = "Well then, let's see... ...Here we go!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s517");
        break;

        case 16:
        refScript.lineText = "'Records of an Angel Encounter as transcribed by Prince Octavius Resnik, Tenboudai Crystal Mines: 2225 AD...'";
        nextVoice.clip = null;
        break;


      }
    }

    //**SCENE 12: The other heavenly gem**
    if(GameVariables.scene == 12f){

      // Case 1 sets no clip, so it keeps the clip left by the last case before this scene.
      switch(GameVariables.line){
        case 1:
        refScript.lineText = "That's all of them.";

        break;

        case 2:
        refScript.lineText = "...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s305");
        break;

        case 3:
        refScript.lineText = "...What's up?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s211");
        break;

        case 4:
        refScript.lineText = "I'm feeling an incredible aura, up on the moon. It's... comforting.";
        nextVoice.clip = null;
        break;

        case 5:
        refScript.lineText = "That's probably a Cosmic Pearl.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s501");
        break;

        // Cases 6, 7 and 8 set only text, so the clip case 5 loaded stays assigned across all
        // three until case 9 replaces it.
        case 6:
        refScript.lineText = "Your highness?! What are you doing here?";
        break;

        case 7:
        refScript.lineText = "First off, I wanted to discuss that matter with you two face-to-face. ...Kinda.";

        break;

        case 8:
        refScript.lineText = "Second, a Cosmic Pearl is a gemstone of divine origins.";

        break;

        case 9:
        refScript.lineText = "It's said that when the wielder's heart is in sync with the Pearl, their combat aptitude magnifies immensely.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s306");
        break;

        case 10:
        refScript.lineText = "...Back when I first fought Kronos, I think I had one of those. We should probably go up and get it.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s212");
        break;

        case 11:
        refScript.lineText = "Good idea. Let's take the ship at the castle.";
        nextVoice.clip = null;
        break;





      }
    }

    //**SCENE 13: Paternal Instincts**
    if(GameVariables.scene == 13f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "Huh. This'll be easy.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/scholz_s101");
        break;

        case 2:
        refScript.lineText = "Is it? Is it really?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/scholz_s102");
        break;

        case 3:
        refScript.lineText = "It's been so long, princess. I hope you've been well.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s308");
        break;

        case 4:
        refScript.lineText = "Who is this guy?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s416");
        break;

        case 5:
        refScript.lineText = "Scholz. You should be dead.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/scholz_s103");
        break;

        case 6:
        refScript.lineText = "Stars flare, but they burn out. You can never destroy me.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s309");
        break;

        case 7:
        refScript.lineText = "Wait... Are you the guy who started the rebellion?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/scholz_s104");
        break;

        case 8:
        refScript.lineText = "Guilty as charged. I only regret that I couldn't have charged the castle and drawn your mother's blood.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s417");
        break;

        case 9:
        refScript.lineText = "You backstabbing...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/scholz_s105");
        break;

        case 10:
        refScript.lineText = "If I did, your brother would've died just the same, so don't fret.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/scholz_s106");
        break;

        case 11:
        refScript.lineText = "That weakling couldn't even kill me with a kamikaze.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s418");
        break;

        case 12:
        refScript.lineText = "";
        nextVoice.clip = null;
        break;

        case 13:
        refScript.lineText = "Who the hell are you?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s215");
        break;

        case 14:
        refScript.lineText = "Just someone who's here to finish a job.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/scholz_s108");
        break;

        case 15:
        refScript.lineText = "Is that so? Well, I'm a little busy right now, so...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s216");
        break;

        case 16:
        refScript.lineText = "...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/scholz_s109");
        break;

        case 17:
        refScript.lineText = "Okay then, I'll entertain you. A little fun before the main attraction.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s217");
        break;

        case 18:
        refScript.lineText = "Trust me. This is the main attraction.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s310");
        break;

        case 19:
        refScript.lineText = "That voice... It couldn't be...?!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s419");
        break;

        case 20:
        refScript.lineText = "B... Brother...??";
        nextVoice.clip = null;
        break;

        // Empty text with no clip change, so the null from case 20 remains. Case 22 likewise sets
        // only text and keeps it.
        case 21:
        refScript.lineText = "";

        break;

        case 22:
        refScript.lineText = "Would you stop rubbernecking and get her to safety?!";

        break;

      }
    }


    //Scene 14: Burning Flames Draw Life
    if(GameVariables.scene == 14f){

      // Case 1 keeps the clip from before the scene. Case 7 keeps the null from case 6, and case 9
      // keeps the clip case 8 loaded, because none of the three assigns a clip.
      switch(GameVariables.line){
        case 1:
        refScript.lineText = "And that's what happened.";

        break;


        case 2:
        refScript.lineText = "I see.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/noel_s204");
        break;

        case 3:
        refScript.lineText = "More importantly, with her highness out of commision...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s312");
        break;

        case 4:
        refScript.lineText = "What are we going to do now?";
        nextVoice.clip = null;
        break;

        case 5:
        refScript.lineText = "...!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s313");
        break;

        case 6:
        refScript.lineText = "What the hell was that?!";
        nextVoice.clip = null;
        break;

        case 7:
        refScript.lineText = "I think Kronos found the fastest way to the core. Through the Royal Catacombs.";

        break;

        case 8:
        refScript.lineText = "You have to stop him!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/noel_s204-2");
        break;

        case 9:
        refScript.lineText = "She'll recover. Just focus on kicking his ass.";

        break;

        case 10:
        refScript.lineText = "...";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s314");
        break;

        case 11:
        refScript.lineText = "Kick his ass I shall.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/violet_s110");
        break;

        case 12:
        refScript.lineText = "Hurry up and do it, OK?!";
        nextVoice.clip = null;
        break;

      }
    }

    //Scene 15: Mastering One's True Aptitude
    if(GameVariables.scene == 15f){

      // No case in this scene touches nextVoice.clip, so throughout the scene the source holds
      // whatever clip was last assigned before it began.
      switch(GameVariables.line){
        case 1:
        refScript.lineText = "....";

        break;


        case 2:
        refScript.lineText = "You're never going to defeat them like this.";

        break;

        case 3:
        refScript.lineText = "You have to learn to let go, and take the first step.";

        break;

        case 4:
        refScript.lineText = "What's really going to destroy everything... is the absence of faith.";

        break;

        case 5:
        refScript.lineText = "Faith in yourself.";

        break;

        case 6:
        refScript.lineText = "I know you'll find it.";
        break;

      }
    }

    //Scene 16: Reach Far And Wide
    if(GameVariables.scene == 16f){

      // Cases 5, 11, 13 and 15 set empty text. Cases 5, 11, 12 and 13 keep the null from the case
      // before them, 16 keeps the null from 15, and case 20 keeps the clip case 19 loaded.
      switch(GameVariables.line){
        case 1:
        refScript.lineText = "You're not getting away from me this time, Kronos!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/kronos_s111");
        break;

        case 2:
        refScript.lineText = "What are you going to do? I have grown even stronger, while you are weak and weary.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s316");
        break;

        case 3:
        refScript.lineText = "I have something more important than strength!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s317");
        break;

        case 4:
        refScript.lineText = "I have a family to return to! For their sakes, I will defeat you!";
        nextVoice.clip = null;
        break;

        // Blank text with no clip change: the null from case 4 remains on the source.
        case 5:
        refScript.lineText = "";

        break;

        case 6:
        refScript.lineText = "Over my dead body!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s318");
        break;

        case 7:
        refScript.lineText = "Lura?! What are you...?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s421");
        break;

        case 8:
        refScript.lineText = "Call it a gift from beyond the grave.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s422");
        break;

        case 9:
        refScript.lineText = "Now let's teach him to never underestimate espers!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s319");
        break;

        case 10:
        refScript.lineText = "Right behind you, princess!";
        nextVoice.clip = null;
        break;

        case 11:
        refScript.lineText = "";

        break;

        case 12:
        refScript.lineText = "Enough of this! You and this planet will die together!";

        break;

        case 13:
        refScript.lineText = "";

        break;

        case 14:
        refScript.lineText = "NOW'S YOUR CHANCE!!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s423");
        break;

        // The only blank line in this scene that also clears the clip explicitly. The other blank
        // lines rely on a null already set by an earlier case.
        case 15:
        refScript.lineText = "";

        nextVoice.clip = null;
        break;

        case 16:
        refScript.lineText = "...We won...";

        break;

        case 17:
        nextVoice.clip = null;
        break;


        case 18:
        refScript.lineText = "You alright, Lura?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s425");
        break;

        case 19:
        refScript.lineText = "...Yeah... I'm so tired, I can't move.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lloyd_s322");
        break;

        case 20:
        refScript.lineText = "Let's get you home. Everyone's waiting.";

        break;
      }
    }

    //SIDMISSION 1
    if(GameVariables.scene == 20.1f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "This is your first time on the team, right?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s504");
        break;

        case 2:
        refScript.lineText = "Yep.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/coach_s102");
        break;

        case 3:
        refScript.lineText = "Alright, then. I'll try to make this brief.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/coach_s103");
        break;

        case 4:
        refScript.lineText = "Your objective is to complete an obstacle course with as much finesse as possible.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/coach_s104");
        break;

        case 5:
        refScript.lineText = "To perform different stunts, press the Jump and Defense Buttons in different sequences.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/coach_s105");
        break;

        case 6:
        refScript.lineText = "For your trial run, try to complete this course with 50 points.";
        nextVoice.clip = null;
        break;



        // Sets only text, so the null from case 6 stays. Case 10 below does the same. Which of the
        // two the game reaches is decided by whatever sets GameVariables.line.
        case 8:
        refScript.lineText = "Hmmm... Not quite. Maybe try again?";

        break;

        case 10:
        refScript.lineText = "Nice work! You're on the team!";
        break;



      }
    }

    //SIDMISSION 2
    if(GameVariables.scene == 20.2f){

      switch(GameVariables.line){
        case 1:

        refScript.lineText = "Next up: Princess Lura, heir to the throne, representing Byzantium University.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/guy_s104");
        break;

        case 2:
        refScript.lineText = "To move on to the finals, Lura needs to score 75 points without falling into the water.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/guy_s105");
        break;

        case 3:
        refScript.lineText = "As a quick reminder, we've deployed gravity fields for the safety of the competitors.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s505");
        break;

        case 4:
        refScript.lineText = "That explains why I'm wearing a swimsuit.";
        nextVoice.clip = null;
        break;



        case 6:
        refScript.lineText = "She's done it! Her highness is moving on to the finals!";
        break;



        case 8:
        refScript.lineText = "Oooh, she didn't make the cut!";
        nextVoice.clip = null;
        break;

      }
    }

    //SIDMISSION 3
    if(GameVariables.scene == 20.3f){

      // Cases 1, 2, 3, 6, 10, 14 and 16 set no clip. So 1 to 3 and 6 keep the clip from before the
      // scene, 10 keeps case 9's clip, 14 keeps the null from 13, and 16 keeps case 15's clip.
      switch(GameVariables.line){

        case 0:
        GameVariables.line = 1;
        break;

        case 1:
        refScript.lineText = "We're back from commercials for BCN's coverage of the National Gymnastics Finals!";

        break;

        case 2:

        refScript.lineText = "Previously, Norda State's representative blazed through the finals with 119 points.";

        break;

        case 3:

        refScript.lineText = "The Byzantium representative, Princess Lura can claim the top spot with 120 points.";

        break;

        case 4:
        GameVariables.line = 5;
        break;


        case 6:

        refScript.lineText = "And her highness takes home the gold!";

        break;

        case 7:
        refScript.lineText = "Congratulations, Lura. You earned this.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s506");
        break;

        case 8:
        refScript.lineText = "Thanks, Mom. It was actually pretty fun. I'd love to do it again.";
        nextVoice.clip = null;
        break;

        case 9:
        refScript.lineText = "Well, you are getting to that age where you should be thinking about college.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s507");
        break;

        case 10:
        refScript.lineText = "I'll keep that in mind.";
        break;


        case 12:

        refScript.lineText = "And Norda State takes home the gold!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s508");
        break;

        case 13:
        refScript.lineText = "...Feel like I could've done better... Oh well, at least I had fun doing it.";
        nextVoice.clip = null;
        break;

        case 14:
        refScript.lineText = "And that's the important thing, dear.";
        break;

        case 15:
        refScript.lineText = "That said, you might want to look into college admissions sometime soon.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s509");
        break;

        case 16:
        refScript.lineText = "Don't see why not.";
        break;



      }
    }

    //SIDMISSION 4
    if(GameVariables.scene == 21f){

      // Cases 1, 2, 6 and 7 set no clip. Cases 2 and 6 blank the text. Cases 6 and 7 keep the null
      // from case 5, while 1 and 2 keep whatever clip was set before this scene.
      switch(GameVariables.line){
        case 1:
        refScript.lineText = "This is just great! How am I supposed to study for exams with the power out?!";
        break;
        case 2:
        refScript.lineText = "";
        break;


        case 3:

        refScript.lineText = "Your highness! You're back! I need your help! My daugther's has been sleepwalking at night.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/girl_s103");
        break;

        case 4:

        refScript.lineText = "Would you be so kind as to look into it for me? We'd be forever grateful to you.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s510");
        break;

        case 5:
        refScript.lineText = "Well, if she's hovering at night, Lloyd would be better suited for it. He can corner her pretty easily.";
        nextVoice.clip = null;
        break;

        case 6:
        refScript.lineText = "";
        break;


        case 7:

        refScript.lineText = "If I wasn't delivering these kits, I'd be looking for those kids who disappeared at the theme park.";
        break;

      }
    }

    //SIDMISSION 5
    if(GameVariables.scene == 21.1f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "Well, if it isn't the Prince. Good day your majesty.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s219");
        break;

        case 2:
        refScript.lineText = "Cut the crap, Gabriel. You know what I'm here for.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/gabriel_s102");
        break;

        case 3:
        refScript.lineText = "And what makes you think I'll give it to you so easily.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s220");
        break;

        case 4:
        refScript.lineText = "Because if you had any idea what's going on, you know we don't have time to waste!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s221");
        break;

        case 5:
        refScript.lineText = "That bastard you warned me about is on the move, and my people are dying left and right!";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/gabriel_s103");
        break;

        case 6:
        refScript.lineText = "And you think putting yourself on the line is going to stop that?";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s222");
        break;

        case 7:
        refScript.lineText = "It'll be one hell of a start. And more importantly, I'm going to keep Scholz as far away from Lura as possible.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s223");
        break;


        case 8:
        refScript.lineText = "She's got the highest potential we've seen in a long time. I'll see to it she does great things without me.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/gabriel_s104");
        break;




        case 9:
        refScript.lineText = "Take the Pearl. You know full well what's going to happen soon anyway.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/octavius_s224");
        break;

        case 10:
        refScript.lineText = "Thank you. I won't let it go to waste.";
        nextVoice.clip = null;
        break;
      }
    }

    //SIDMISSION 5.5
    if(GameVariables.scene == 21.2f){

      // Cases 1 and 5 set no clip. Case 1 keeps the clip from before the scene, and case 5 keeps
      // the one case 4 loaded.
      switch(GameVariables.line){

        case 1:
        refScript.lineText = "She got away. We're going to have to try again later...";
        break;


        case 2:
        break;

        case 3:

        refScript.lineText = "So, the princess has returned. Many thanks for bringing me this info.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/gabriel_s106");
        break;

        case 4:

        refScript.lineText = "Now to send you back to where you belong.";
        nextVoice.clip = Resources.Load<AudioClip>("ENVO/lura_s512");
        break;

        case 5:

        refScript.lineText = "...A angel...??";
        break;

      }
    }
    }


    /// <summary>
    /// Uses the same scene and line dispatch as EnglishTxtUpdate, but no case here assigns
    /// nextVoice.clip. Whatever clip an English line left stays on the source during Japanese
    /// dialogue. Case numbers mostly match the English ones, but the forward jumps differ: this
    /// method skips a line in scenes 1, 3, 4, 5, 6, 9, 10, 15 and 20.3, while English skips only in
    /// scenes 2 and 20.3.
    /// </summary>
    void JapaneseTxtUpdate(){
    //**SCENE 1.0: The Mission**
    if(GameVariables.scene == 1){
      //Line 1: Events of the planet Greicia

          switch(GameVariables.line){


            case 1:
            refScript.lineText = "事態は？";
            break;

            case 2:
            // The \r\n escape is a carriage return followed by a line feed, so the text box shows
            // this line as two rows.
            refScript.lineText = "敵は人質達がいるだ。そして、スパイは\r\n「放送タワーに敵達人いる」話してる。";
            break;

            case 3:
            GameVariables.line = 4;
            break;

            case 4:
            // Its second row is the exact string case 5 assigns. When line advances to 5, the
            // first row disappears and the second sentence stays on screen.
            refScript.lineText = "分かった。あんたたちは人質達他を助けて。\r\n俺はショッツ倒し行く。";
            break;

            case 5:
            refScript.lineText = "俺はショッツ倒し行く。";
            break;

            case 6:
            refScript.lineText = "独りぼっちで？";
            break;

            case 7:
            refScript.lineText = "犠牲が欲しいない。行け！";
            break;

            case 8:
            refScript.lineText = "はい！";
            break;
            
            case 10:
            refScript.lineText = "ここで終わりよ、ショッツ！";
            break;


          }

    }



    //**SCENE 1.5: The Past Returns**
    if(GameVariables.scene == 1.5f){

      // Case numbers match the English block one for one, including the gap at 22 to 25, so the
      // same line values drive both languages in this scene.
      switch(GameVariables.line){
        case 1:
        refScript.lineText = "ここはグレイシャ惑星か。きれいなそうです。";
        break;

        case 2:
        refScript.lineText = "ええ。";
        break;

        case 3:
        refScript.lineText = "その城に私と兄さんは誕生した。お母さんは君主制。";
        break;

        case 4:
        refScript.lineText = "いいそうです。";
        break;

        case 5:
        refScript.lineText = "さあ、リラサレさんはどこに住むか。";
        break;

        case 6:
        refScript.lineText = "ビザンチウム大学生だから、寮に。";
        break;

        case 7:
        refScript.lineText = "ああ。見たい。";
        break;

        case 8:
        refScript.lineText = "お帰りなさい、お嬢様。元気ですか。";
        break;

        case 9:
        refScript.lineText = "ノエル、アビゲール。お久しぶりな。";
        break;

        case 10:
        refScript.lineText = "お母さんを扱いてるか。";
        break;

        case 11:
        refScript.lineText = "そのメイドの役割だ！";
        break;

        case 12:
        refScript.lineText = "ところで、あの三人。地球から来た？";
        break;

        case 13:
        refScript.lineText = "みんな、このノエルとアビゲールで、あたしのメイド。二人もビザンチウム大学生です。";
        break;

        case 14:
        refScript.lineText = "ニート！";
        break;

        case 15:
        refScript.lineText = "頑張て。";
        break;

        case 16:
        refScript.lineText = "でも、ロラさん。お母さんは会いたいか。";
        break;

        case 17:
        refScript.lineText = "はい。王座は階上がある。みんなを引っ張り回してください。";
        break;

        case 18:
        refScript.lineText = "わかりました、お嬢さま。";
        break;

        case 19:
        refScript.lineText = "ついてください。";
        break;

        case 20:
        refScript.lineText = "ねえ、ロイドさん。すみません、母さんに名乗り出りましょうか。";
        break;


        case 21:
        refScript.lineText = "分かった。先立って。";
        break;


        case 26:
        refScript.lineText = "もっとも被害地で救済は最優先事項です。";
        break;

        case 27:
        refScript.lineText = "たゆまぬ救済が欲しいですよ。";
        break;

        case 28:
        refScript.lineText = "... ...それがすべてです。 投稿に戻して下さい。";
        break;

        case 29:
        refScript.lineText = "わかりました。";
        break;

        case 30:
        refScript.lineText = "... ... ...";
        break;


        case 31:
        refScript.lineText = "...帰りました、お母さん。";
        break;

        case 32:
        refScript.lineText = "大丈夫そうです。";
        break;

        case 33:
        refScript.lineText = "お母さんも。";
        break;

        case 34:
        refScript.lineText = "リラサレくんはさっと見つけた？";
        break;

        case 35:
        refScript.lineText = "ほんの数日だったよ。";
        break;

        case 36:
        refScript.lineText = "それに友達ロイドさんは助けった。";
        break;

        case 37:
        refScript.lineText = "その猿か？地球人ペットと思いだった。";
        break;


        case 38:
        refScript.lineText = "えっと…";
        break;

        case 39:
        refScript.lineText = "なぜなら昨年に私はロラちゃんの魔法が欲しがるのテロを組織を倒す。";
        break;

        case 40:
        refScript.lineText = "本当？記憶削除魔法は悪い。ありがとうございます。";

        break;

        case 41:
        refScript.lineText = "今宵の帰省舞踏会へ君たちを呼び入れる。";

        break;


        case 42:
        refScript.lineText = "今宵？兄さんへ待ってない？";
        break;

        case 43:
        refScript.lineText = "ロラ…　オクタヴィウスは…";
        break;

        case 44:
        refScript.lineText = "いや…";
        break;

        case 45:
        refScript.lineText = "なるほど";
        break;

        case 46:
        refScript.lineText = "お母さん…　し失礼します。";
        break;





        case 47:
        refScript.lineText = "心からお悔やみ申し上げます。";
        break;







      }

    }

    //**Scene 1.6 The Drums of Doom Beat Again**

    if(GameVariables.scene == 1.6f){

      switch(GameVariables.line){


        case 1:
        refScript.lineText = "ふう。何度も歓待な。";
        break;

        case 2:
        refScript.lineText = "二度言う必要はありません。";
        break;

        case 3:
        refScript.lineText = "みんなは君が英雄だとみんな思う。";
        break;

        case 4:
        refScript.lineText = "さあ、興味ないね。その内君と家族作りたい。";
        break;

        case 5:
        refScript.lineText = "私も。";
        break;


        case 6:
        refScript.lineText = "... ...!!";
        break;

        case 7:
        refScript.lineText = "何？";
        break;

        case 8:
        refScript.lineText = "城中に行って。";
        break;

        case 9:
        refScript.lineText = "あいつ帰った。";
        break;

        case 10:
        refScript.lineText = "冷たいな、ロイド。";
        break;

        case 11:
        refScript.lineText = "クロノス。何欲しい？";
        break;

        case 12:
        refScript.lineText = "俺様は好ましからざるそうだな。";
        break;

        case 13:
        refScript.lineText = "いいだろ。もしも死にたくないから、地球帰れ。";
        break;

        case 14:
        refScript.lineText = "どうしてるの？";
        break;

        case 15:
        refScript.lineText = "いや!!";
        break;

        case 16:
        refScript.lineText = "まもなく、我々この星の基盤取り外す。";
        break;

        case 17:
        refScript.lineText = "のち外部電源なれる。";
        break;

        case 18:
        refScript.lineText = "え？";
        break;

        case 19:
        refScript.lineText = "中心核の力あんた手に入れたいの？";
        break;

        case 20:
        refScript.lineText = "なんだって？星は生きものか？";
        break;

        case 21:
        refScript.lineText = "ええ。";
        break;

        case 22:
        refScript.lineText = "ああ。そうだな。";
        break;

        case 23:
        refScript.lineText = "ゆるさない！";
        break;

        case 24:
        refScript.lineText = "";
        break;


        case 26:
        refScript.lineText = "お前一年前に一人ないで勝ちった。運がいいだったよ。";
        break;

        case 27:
        refScript.lineText = "大丈夫?!";
        break;

        case 28:
        refScript.lineText = "くそ…まだ戦いないと。";
        break;

        case 29:
        refScript.lineText = "やばいな。ほとんど蜜月時に死ぬ。";
        break;

        case 30:
        refScript.lineText = "ちょっと待って、ロイドさん。助けたい。";
        break;

        case 31:
        refScript.lineText = "ロラ…";
        break;

        case 32:
        refScript.lineText = "ちょっとめちゃくちゃと思ないの？";
        break;

        case 33:
        refScript.lineText = "もしもお嬢さまは殺される、王国は行かれる";
        break;

        case 34:
        refScript.lineText = "なければならない!!";
        break;

        case 35:
        refScript.lineText = "どうぜ、兄さんはこの星守るに死にった。";
        break;

        case 36:
        refScript.lineText = "私は助ける強くだったけど、しないだったよ。";
        break;

        case 37:
        refScript.lineText = "私の天岩戸から行く。";
        break;

        case 38:
        refScript.lineText = "しょうがない。さすが最後嗣子だよ。";
        break;

        case 39:
        refScript.lineText = "悪いけど、帰郷宴会終わった。";
        break;

        case 40:
        refScript.lineText = "王座に会って。そこからどこでもワープする。";
        break;

        case 41:
        refScript.lineText = "戦士修業した？";
        break;

        case 42:
        refScript.lineText = "いやらしい子供経験後、兄さんは私を魔法教えった。";
        break;

        case 43:
        refScript.lineText = "照れくさい...";
        break;

        case 44:
        refScript.lineText = "…どうぜ、もしも乗っ取りたいから、スイッチ・キーで信号する。";
        break;



      }
    }

    //**Scene 2.0 Follow the Money**
    if(GameVariables.scene == 2f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "もしも本当戦う、探して。";

        break;

        case 2:
        refScript.lineText = "探して？";
        break;

        case 3:
        refScript.lineText = "充実具を。君あまり強くないそう。";
        break;

        case 4:
        refScript.lineText = "言うように…";

        break;

        case 5:
        refScript.lineText = "お嬢様は魔法力が萎縮したね。";
        break;

        case 6:
        refScript.lineText = "くそ！忘れった！";
        break;

        case 7:
        refScript.lineText = "いいから、オールロケでＨＰまたはＭＰを上げる物があるの。";
        break;

        case 8:
        refScript.lineText = "分かった。ありがとう！";
        break;



        case 12:
        refScript.lineText = "今君は大人じみってる、お嬢様";
        break;

        case 13:
        refScript.lineText = "いつ日か、リラサレくんとお嬢様はいく。";
        break;

        case 14:
        refScript.lineText = "16歳よ。";
        break;

        case 15:
        refScript.lineText = "そうだね。";
        break;

        case 18:
        refScript.lineText = "行く時に、機械に踏みて、ジャンプ・ボタンを押して。";

        break;

        case 19:
        refScript.lineText = "場所メニューに、場所選びって。";

        break;

        case 22:
        refScript.lineText = "ロラ、行く前力回復催眠が欲しい？";
        break;

        case 23:
        refScript.lineText = "時間がと思ない。ごめんね。";
        break;

        case 24:
        refScript.lineText = "いいだろ。もしも心変わり、俺と話して。";
        break;

        case 26:
        refScript.lineText = "ねえ、バイオレット。失礼れー";
        break;

        case 27:
        refScript.lineText = "分かった。いいの。";
        break;

        case 28:
        refScript.lineText = "いいから、バイオレットさん。私の指輪は非常救器です。";
        break;

        case 29:
        refScript.lineText = "見つける・ボタンを押すで、ロイドは私のそばワープする。";
        break;

        case 30:
        refScript.lineText = "いいそうだ。";
        break;

        case 31:
        refScript.lineText = "頑張ろう。";
        break;

      }

    }

    //**Scene 3.0 Shines Bright**
    if(GameVariables.scene == 3f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "発電所潜り込みった！ボスを倒すは難しくない思うね。";

        break;

        case 2:
        GameVariables.line = 3;

        break;

        case 3:
        refScript.lineText = "いーや。それが皮算用するのだよ。";

        break;

        case 4:
        refScript.lineText = "え～？一年前に核荒地で敵を倒したか。";

        break;

        case 5:
        refScript.lineText = "一前の冒険に、4人強く敵がいった。四天王だったと思う。";

        break;

        case 6:
        refScript.lineText = "クロノスは四天王の最後から、新四天王くるかもしれない。";

        break;

        case 7:
        refScript.lineText = "私達全て死ぬ！！";

        break;

        case 8:
        refScript.lineText = "さあ～、抱きしめるまま死にましょ。";

        break;

        case 9:
        refScript.lineText = "ねえ、まだ気の盾を作れる。";

        break;

        case 10:
        refScript.lineText = "ン～っ…かもね重宝…";

        break;
      }
    }

    //**Scene 4.0 Descent Into Revenge**
    if(GameVariables.scene == 4f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "私は…殺した…";

        break;

        case 2:
        refScript.lineText = "あんたのせいじゃない。そのたちは攻める人だったよ。";

        break;

        case 3:
        GameVariables.line = 4;

        break;

        case 4:
        refScript.lineText = "でも…もしも兄さんは見た、何申すか。";

        break;

        case 5:
        refScript.lineText = "...";

        break;

        case 6:
        refScript.lineText = "子供達の気を感じれる。行くぞ。";

        break;

        case 7:
        refScript.lineText = "はい！行くぞ！";

        break;

      }
    }

    //**Scene 5.0: Choice, Memory, Sacrifice**
    if(GameVariables.scene == 5f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "そういうわけか。";

        break;

        case 2:
        refScript.lineText = "その子供達は…遊び来た…誘拐された…";

        break;

        case 3:
        refScript.lineText = "人間は…";

        break;

        case 4:
        refScript.lineText = "このくそ終わらない…";

        break;

        case 5:
        refScript.lineText = "ちくしょう…";

        break;



        case 6:
        refScript.lineText = "ちくしょう…";

        break;

        case 7:
        refScript.lineText = "ちくしょう!!!";

        break;

        case 8:
        refScript.lineText = "どうして？";

        break;

        case 9:
        refScript.lineText = "分からない…";

        break;

        case 10:
        refScript.lineText = "悪魔を見つけましょう。";

        break;

        case 11:
        refScript.lineText = "見つけた！";

        break;

        //Anosova Explanation
        case 13:
        refScript.lineText = "お久しぶりな、お姫様。";

        break;

        case 14:
        refScript.lineText = "アノソバ。君はこれしたか？";

        break;

        case 15:
        refScript.lineText = "うん。オクタヴィウス死にた後、私は陸軍やめて漂う。";

        break;

        case 16:
        refScript.lineText = "だから、あの男を会った。";

        break;
        
        case 17:
        refScript.lineText = "あの男？";

        break;

        case 18:
        refScript.lineText = "あの男は復活の魔法があるで話した。元気を要る。";

        break;

        case 19:
        GameVariables.line = 20;

        break;

        case 20:
        refScript.lineText = "人身御供？";

        break;

        case 21:
        refScript.lineText = "うん。魔法は人身御供要るから、その子供を手に入れた。";

        break;

        case 22:
        refScript.lineText = "お姫様、兄貴の息を返してる。風景を忘れてく…";

        break;

        case 23:
        refScript.lineText = "遺産悪用だよ！";

        break;




        case 24:
        refScript.lineText = "君は死じゃないけど、生きない。";

        break;


      }
    }

    //**Scene 6: Trust in the Unbreakable Bond**
    if(GameVariables.scene == 6f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "すげえ～！";

        break;

        case 2:
        refScript.lineText = "グレイシャの芸そうじゃないの。";

        break;

        case 3:
        refScript.lineText = "宇宙人のそう。見て見て、その仮名！";

        break;

        case 4:
        GameVariables.line = 5;

        break;

        case 5:
        refScript.lineText = "そうだ。";

        break;

        case 6:
        refScript.lineText = "兄さん？";

        break;

        case 7:
        refScript.lineText = "ロラ、もしもこのビデオを見るなら…";

        break;

        case 8:
        refScript.lineText = "むすっ…";

        break;

        case 9:
        refScript.lineText = "…俺は殺された。";

        break;

        case 10:
        refScript.lineText = "君の気持ちをおろそかった、ごめんなさい。けど、きいて。";

        break;

        case 11:
        refScript.lineText = "ヤキモキな。";

        break;


        case 12:
        refScript.lineText = "この星は我々のじゃない。";

        break;

        case 13:
        refScript.lineText = "多い年前に、グレイシャ惑星で宇宙人の部族は生きるた。";

        break;

        case 14:
        refScript.lineText = "絶えたそうだけど、その人達から我々は魔法懲りた。";

        break;

        case 15:
        refScript.lineText = "摩訶不思議の業の巻物を見つけた。";

        break;

        case 16:
        refScript.lineText = "君のために家にＵＳＢドライブに業の書きた。";

        break;

        case 17:
        refScript.lineText = "俺は…俺は…";

        break;

        case 18:
        refScript.lineText = "絶対に生き延びれ。";

        break;

        case 19:
        refScript.lineText = "ショーツは何でもの悪魔始まり。君の死ぬかもしれないで怖いだ。";

        break;

        case 20:
        refScript.lineText = "母さんを連れて…ロラ。俺のために....";

        break;

        case 21:
        refScript.lineText = "…ごめんなさい。 さよなら。妹ちゃん…";

        break;

        case 22:
        refScript.lineText = "...";

        break;

        case 23:
        refScript.lineText = "ありがとう、兄さん。絶対にもっと強くなる。";

        break;

        case 24:
        refScript.lineText = "その意気だ！";

        break;





      }
    }



    //**Scene 6.5 Communications Urgent**
    if(GameVariables.scene == 6.5f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "アビゲール？なんでしょう？";

        break;

        case 2:
        refScript.lineText = "早く帰れくださいの！";

        break;

        case 3:
        refScript.lineText = "くそ！クロノスは城を侵す?";

        break;

        case 4:
        refScript.lineText = "いや、大学だよ。";

        break;

        case 5:
        refScript.lineText = "なるべく早くに帰る!";

        break;

      }
    }

    //**Scene 7: Ever The Optimist**
    if(GameVariables.scene == 7f){

      // The gaps at 9 and 18 match English, so the same line values start both exchanges in either
      // language.
      switch(GameVariables.line){
        case 1:
        refScript.lineText = "やれやれ。";

        break;

        case 2:
        refScript.lineText = "大丈夫そう。…ノエルは？";

        break;

        case 3:
        refScript.lineText = "いいかな…";

        break;

        case 4:
        refScript.lineText = "人質か。何人？";

        break;

        case 5:
        refScript.lineText = "4人。見つけから、触れ。";

        break;

        case 6:
        refScript.lineText = "ロラの指輪は城までワープ。";

        break;

        case 7:
        refScript.lineText = "それから、いたわる。";

        break;

        case 8:
        refScript.lineText = "早く！";

        break;

        //secondary conversation
        case 10:
        refScript.lineText = "んーんん！（お嬢様！）";

        break;

        case 11:
        refScript.lineText = "よかった！大丈夫の。";

        break;

        case 12:
        refScript.lineText = "私はこのロープを切る！";

        break;

        case 13:
        refScript.lineText = "んんんん！！（待ってください）";

        break;

        case 14:
        refScript.lineText = "そっと解く？";

        break;

        case 15:
        refScript.lineText = "んんんんんんん。（このすきのね）";

        break;

        case 16:
        refScript.lineText = "えっと…解かせられないそう。";

        break;

        case 17:
        refScript.lineText = "さすがノエル。";

        break;

        //Rilassare
        case 19:
        refScript.lineText = "やった。帰りましょう？";

        break;

        case 20:
        refScript.lineText = "リラサレ忘れた！";
        break;


      }
    }
    //**Scene 8: No Through Away Line**
    if(GameVariables.scene == 8f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "おい！大丈夫か？！";

        break;

        case 2:
        refScript.lineText = "リラサレ！リラサレ！！誰は攻撃った？";

        break;

        case 3:
        refScript.lineText = "すげえな。君は俺たちの計画を四分五裂ったな。";

        break;

        case 4:
        refScript.lineText = "";
        break;

        case 5:
        refScript.lineText = "君は強くエスパーになってる。";

        break;

        case 6:
        refScript.lineText = "うるさい。";

        break;

        case 7:
        refScript.lineText = "未来を心配ないか？";

        break;

        case 8:
        refScript.lineText = "…違う…";

        break;

        case 9:
        refScript.lineText = "だけど、兄さんより強くない。";

        break;

        case 10:
        refScript.lineText = "ふざけるな！！";

        break;

        case 11:
        refScript.lineText = "よくも…";

        break;

        case 12:
        refScript.lineText = "落ち着け、ロラちゃん。クロノス倒すよ。";

        break;



      }
    }

    //**Scene 9: A Little Empowerment Is Needed**
    if(GameVariables.scene == 9f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "腹の座った。どうして敵は大学荒したの？";

        break;

        case 2:
        refScript.lineText = "分からない。もしかしたら時間ほしいか…もしかしたら…";

        break;

        case 3:
        refScript.lineText = "私達脅かすの。私はエスパーの体で強くなる。";
        break;

        case 4:
        refScript.lineText = "クロノスを脅かす。";

        break;

        case 5:
        refScript.lineText = "エスパー？";

        break;

        case 6:
        refScript.lineText = "われわれエスパーは保護者ように。";

        break;

        case 7:
        refScript.lineText = "天使は私を変化しょた。";

        break;

        case 8:
        refScript.lineText = "しっぽか。";

        break;

        case 9:
        refScript.lineText = "んん。そのは私の聖痕。エスパーの運命の証明。";

        break;

        case 10:
        refScript.lineText = "オクタヴィウス王子さまもエスパーだった。だから、この星を守るうずうずだ。";
        break;

        case 11:
        refScript.lineText = "そうか。";

        break;

        case 12:
        refScript.lineText = "私異なり、兄さん逃げらない。兄さんの死は私のせいよ。";

        break;

        case 13:
        refScript.lineText = "覆水盆に返らずよ。オクタヴィウスは道を選びった。";

        break;

        case 14:
        refScript.lineText = "未定の未来へ勤めて。";

        break;

        case 15:
        refScript.lineText = "巫女達がないよな。";

        break;

        case 16:
        GameVariables.line = 17;

        break;

        case 17:
        refScript.lineText = "わかった。いくぞ！終えていない。";
        break;


      }
    }

    //**Scene 10: Back To Normal**
    if(GameVariables.scene == 10f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "ありがとう。もしもノエルは死んだら、私はどうする分からない。";

        break;

        case 2:
        refScript.lineText = "絶対に許さない。";

        break;

        case 4:
        refScript.lineText = "リラサレくんは大丈夫？";

        break;

        case 5:
        refScript.lineText = "少し骨折があるそう。3週間に直すポッドにいるはず。";

        break;

        case 6:
        refScript.lineText = "串座されたない。経験者は語る、地獄のように痛い。";

        break;

        case 7:
        refScript.lineText = "どうだ生きてる？";

        break;

        case 8:
        refScript.lineText = "えっと…　ラッキーだったね？";

        break;

        case 9:
        refScript.lineText = "気をつけろの。";

        break;

        case 11:
        refScript.lineText = "三つの所在地が残りね。";

        break;

        case 12:
        refScript.lineText = "いいよ。ひょっとするとゲームオーバーね。";

        break;

        case 13:
        refScript.lineText = "もしもクロノス倒したら、新しい強く敵は来て。残酷な命の。";

        break;

        case 14:
        GameVariables.line = 15;

        break;

        case 15:
        refScript.lineText = "陰鬱ならないよ、ロラちゃん。君たちは中途に来た。";

        break;

        case 17:
        refScript.lineText = "ロラ、私頼みがある。";

        break;

        case 18:
        refScript.lineText = "大学の体操班のエースは攻撃で怪我したから、入れ替えを見つけいる。";

        break;

        case 19:
        refScript.lineText = "私か？大学生じゃない。";

        break;

        case 20:
        refScript.lineText = "大丈夫。君は王女ですの。";

        break;

        case 21:
        refScript.lineText = "試みたい…　んん…";

        break;

        case 22:
        refScript.lineText = "よし、やります！";

        break;



      }
    }

    //**SCENE 12: The other heavenly gem**
    if(GameVariables.scene == 12f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "勝た…";

        break;

        case 2:
        refScript.lineText = "...";

        break;

        case 3:
        refScript.lineText = "…なんだろ？";

        break;

        case 4:
        refScript.lineText = "月に凄い気を感覚してる。気持ちいい…";

        break;

        case 5:
        refScript.lineText = "聖玉多分でしょ。";

        break;

        case 6:
        refScript.lineText = "お母さん⁈どうしてここに…";
        break;

        case 7:
        refScript.lineText = "この事柄を話したい。";

        break;

        case 8:
        refScript.lineText = "聖玉は天使が作るの宝石よ。";

        break;

        case 9:
        refScript.lineText = "正しい気合でオーナーの力をめちゃめちゃ増える。";

        break;

        case 10:
        refScript.lineText = "あの時…私はクロノスを始まり倒したの時に聖玉があったと思いです。手に入れりましょか？";

        break;

        case 11:
        refScript.lineText = "名案ですね。城のロケットで行きましょ。";

        break;





      }
    }

    //**SCENE 13: Paternal Instincts**
    if(GameVariables.scene == 13f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "ラッキー！そこに聖玉！";

        break;

        case 2:
        refScript.lineText = "お前らは玉を手に入れる前に死に。";

        break;

        case 3:
        refScript.lineText = "久しぶりな、お嬢様。お元気ですね？";

        break;

        case 4:
        refScript.lineText = "誰か？";

        break;

        case 5:
        refScript.lineText = "ショッツ…　どうして？";

        break;

        case 6:
        refScript.lineText = "星は燃え尽きるのように、お前らは影人を殺さない。";

        break;

        case 7:
        refScript.lineText = "ちょっと待て。お前は暴動を始まりの人か？";

        break;

        case 8:
        refScript.lineText = "有罪確定だ。でも、俺様は一つ後悔がある。ロラの母の血を流せないた。";

        break;

        case 9:
        refScript.lineText = "裏切り者…";

        break;

        case 10:
        refScript.lineText = "もしも俺様やったら、お前の兄さんを殺せる問わず。";

        break;

        case 11:
        refScript.lineText = "弱虫兄さんの特別攻撃は失敗だった。";

        break;

        case 12:
        refScript.lineText = "";
        break;

        case 13:
        refScript.lineText = "誰がお前は？！";

        break;

        case 14:
        refScript.lineText = "未完業がやつだけ。";

        break;

        case 15:
        refScript.lineText = "そうだけど、俺様は忙しいで、逃げ帰れ。";

        break;

        case 16:
        refScript.lineText = "...";

        break;

        case 17:
        refScript.lineText = "はあ…やる。貴様は立派な先付けな。";

        break;

        case 18:
        refScript.lineText = "悪いけど、俺はアントレだよ。";

        break;

        case 19:
        refScript.lineText = "あの声…まさか！";

        break;

        case 20:
        refScript.lineText = "に…兄さん...??";

        break;

        case 21:
        refScript.lineText = "";

        break;

        case 22:
        refScript.lineText = "見たさやめろ！女の子を助つけれ！";

        break;

      }
    }


    //Scene 14: Burning Flames Draw Life
    if(GameVariables.scene == 14f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "そしてそれが起こった。";

        break;


        case 2:
        refScript.lineText = "そうか。";
        break;

        case 3:
        refScript.lineText = "それより、お嬢様は痛んだら…";

        break;

        case 4:
        refScript.lineText = "…何するか？";

        break;

        case 5:
        refScript.lineText = "...!";

        break;

        case 6:
        refScript.lineText = "なんだ？！";

        break;

        case 7:
        refScript.lineText = "クロノスは王立横穴を見つけたろうで、核へ行っているでしょ。";

        break;

        case 8:
        refScript.lineText = "早く倒して！";

        break;

        case 9:
        refScript.lineText = "大丈夫。勝って。";

        break;

        case 10:
        refScript.lineText = "";


        break;

        case 11:
        refScript.lineText = "やります！";

        break;

        case 12:
        refScript.lineText = "早く！";
        break;


      }
    }

    //Scene 15: Mastering One's True Aptitude
    if(GameVariables.scene == 15f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "....";

        break;


        case 2:
        refScript.lineText = "そのまま、勝たない。";

        break;

        case 3:
        refScript.lineText = "仲直りして、進めて。";

        break;

        case 4:
        refScript.lineText = "自信がないのら敵は世界を殺すよ。";

        break;

        case 5:
        GameVariables.line = 6;

        break;

        case 6:
        refScript.lineText = "見つけて。";
        break;

      }
    }

    //Scene 16: Reach Far And Wide
    if(GameVariables.scene == 16f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "今度こそ逃げれない、クロノス!";

        break;

        case 2:
        refScript.lineText = "何するか？俺様は強くなった、貴様は弱いなってる。";

        break;

        case 3:
        refScript.lineText = "強は全てじゃない。";

        break;

        case 4:
        refScript.lineText = "私の家族のために、貴様を倒す、私の手で!";

        break;

        case 5:
        refScript.lineText = "";

        break;

        case 6:
        refScript.lineText = "よかった！遅くない！";

        break;

        case 7:
        refScript.lineText = "ロラちゃん？！どうここに来た？！";

        break;

        case 8:
        refScript.lineText = "兄さんの贈り物だの。";

        break;

        case 9:
        refScript.lineText = "さあ、クロノスへ私達の本当力を見せてみろ！";

        break;

        case 10:
        refScript.lineText = "はい！";

        break;

        case 11:
        refScript.lineText = "";
        break;

        case 12:
        refScript.lineText = "もういい！！貴様とこの星は死ぬ！！";

        break;

        case 13:
        refScript.lineText = "";

        break;

        case 14:
        refScript.lineText = "今だ！！！";

        break;

        case 15:
        refScript.lineText = "";

        break;

        case 16:
        refScript.lineText = "勝た…";

        break;

        case 17:
        break;


        case 18:
        refScript.lineText = "大丈夫、ロラちゃん？";

        break;

        case 19:
        refScript.lineText = "うんん…疲れたけど…";

        break;

        case 20:
        refScript.lineText = "帰りましょう。みんな待ってる。";
        break;

      }
    }

    //SIDMISSION 1
    if(GameVariables.scene == 20.1f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "初回競争？";

        break;

        case 2:
        refScript.lineText = "はい。";

        break;

        case 3:
        refScript.lineText = "そして、本題に入る。";

        break;

        case 4:
        refScript.lineText = "技巧で優勝テープに行くのは目標。";

        break;

        case 5:
        refScript.lineText = "ジャンプ・バタンと警備のボタンでテクニックする。";

        break;

        case 6:
        refScript.lineText = "50点で仕上げれ";

        break;



        case 8:
        refScript.lineText = "いまいち…";

        break;

        case 10:
        refScript.lineText = "凄い！チームに入れた。";
        break;



      }
    }

    //SIDMISSION 2
    if(GameVariables.scene == 20.2f){

      switch(GameVariables.line){
        case 1:

        refScript.lineText = "次回：ロラ・レスニック姫様、ビザンチウム大学から選手。";

        break;

        case 2:
        refScript.lineText = "決勝に行くために、７５点で仕上げれ。";
        break;

        case 3:
        refScript.lineText = "もう一度、海に磁界があるで水死を止める。";
        break;

        case 4:
        refScript.lineText = "さてこそこの服はワンピース水着…";
        break;



        case 6:
        refScript.lineText = "やった！お姫様は成功した！";

        break;

        case 8:
        refScript.lineText = "残念な。お姫様は失格者だ！";
        break;

      }
    }

    //SIDMISSION 3
    if(GameVariables.scene == 20.3f){

      switch(GameVariables.line){

        case 0:
        GameVariables.line = 1;

        break;

        case 1:

        refScript.lineText = "決勝戦に替えた。";

        break;

        case 2:

        refScript.lineText = "コマーシャル前にノーダ・ステートの選手は１１９点で仕上げた。";

        break;

        case 3:
        refScript.lineText = "ビザンチウム大学からロラ・レスニック姫様は１２０点で勝てるで。";

        break;

        // English jumps from 4 to 5 here. This method shows text and leaves line at 4.
        case 4:
        refScript.lineText = "１２０点か…ぶっ倒れない。";

        break;

        case 5:
        break;


        case 6:
        refScript.lineText = "ビザンチウム大学の選手は勝た！";

        break;

        case 7:
        refScript.lineText = "おめでとう、ロラ。君はこれを稼ぎた。";
        break;

        case 8:
        refScript.lineText = "ありがとう。本当に楽しいでした。もう一度したい。";

        break;

        case 9:
        refScript.lineText = "さあ、君は大学入場で考えれ。";

        break;

        case 10:
        refScript.lineText = "はい。";
        break;


        case 12:

        refScript.lineText = "ノーダ・ステートの選手は勝た！";

        break;

        case 13:
        refScript.lineText = "まあいいか。楽しいでした。";

        break;

        case 14:

        GameVariables.line = 15;
        break;

        case 15:
        refScript.lineText = "嬉しい。ところで大学入場で考えれ。";

        break;

        case 16:
        refScript.lineText = "はい。";
        break;



      }
    }

    if(GameVariables.scene == 10.5f){

      switch(GameVariables.line){
        case 10:
        refScript.lineText = "ここは図書館そうだな。何がある？";

        break;

        case 11:
        refScript.lineText = "見て見て。「戦争記録」";

        break;

        case 12:
        refScript.lineText = "君の兄は書いたと思う？";

        break;

        case 13:
        refScript.lineText = "もしかしたら。どうせ、これ記録は完全そうじゃないの。";

        break;

        case 14:
        refScript.lineText = "これを読むはやり甲斐じゃないか？";

        break;

        case 15:
        refScript.lineText = "えっと…あ！";

        break;

        case 16:
        refScript.lineText = "「天使の出会い」…「オクタヴィウス・レスニック王女様で書き写した」…";

        break;


      }
    }

    //SIDMISSION 5
    if(GameVariables.scene == 21.1f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "久しぶりな、王子さま。";

        break;

        case 2:
        refScript.lineText = "口をつぐめ、ガブリエル。貴様は俺の来たの理由をわかる。";

        break;

        case 3:
        refScript.lineText = "なぜ君は手に入れるはずか。";

        break;

        case 4:
        refScript.lineText = "目を覚ませ！！時間がないよ！";

        break;

        case 5:
        refScript.lineText = "あの野郎は俺の民族を殺してる!";

        break;

        case 6:
        refScript.lineText = "君はショッツを止まれる？";

        break;

        case 7:
        refScript.lineText = "いいえ。俺は始まる。";

        break;


        case 8:
        refScript.lineText = "いつか別人は戦争を終わる。.";

        break;

        case 9:
        refScript.lineText = "手に入れろ。きみはどう聖玉を使うのわかる。";

        break;

        case 10:
        refScript.lineText = "ありがとう。";

        break;
      }
    }

    //SIDMISSION 4
    if(GameVariables.scene == 21f){

      switch(GameVariables.line){
        case 1:
        refScript.lineText = "まいったな。停電で勉強できない。";

        break;
        case 2:
        refScript.lineText = "";

        break;


        case 3:

        refScript.lineText = "お嬢様！帰りました！妹ちゃんは毎晩に夢遊病してる。";

        break;

        case 4:

        refScript.lineText = "もしもお嬢様は取り調べら、あたしたちはありがたい。";

        break;

        case 5:
        refScript.lineText = "あたしより仲間ロイドは適任と思う。あいつは壁を登りれる。";

        break;

        case 6:
        refScript.lineText = "";


        break;

        case 7:

        refScript.lineText = "もしもピザを届けてない、僕は誘拐を取り調べたい。";
        break;

      }
    }

    //SIDMISSION 5.5
    if(GameVariables.scene == 21.2f){

      switch(GameVariables.line){

        case 1:
        refScript.lineText = "逃げた。明日にやり返す。";

        break;


        case 2:
        break;

        case 3:

        refScript.lineText = "お姫は帰りた。そうですか。";

        break;

        case 4:

        refScript.lineText = "君の家に帰りましょう。";

        break;

        case 5:

        refScript.lineText = "...天使？";

        break;
      }
    }

    }

}
