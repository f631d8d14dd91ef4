/*
 * Supplies the line of text and the audio clip shown when a battle action happens. Start fills
 * fourteen lists of lines each time the component starts, so the lines exist only after Start has
 * run. GetActionSentence branches on action type first. Normal attacks then split by humor type
 * and by whether the actor is the player: player lines come from the humor's own list and enemy
 * lines from a paired list. Special moves depend only on humor type, defend and item use on
 * neither, and every pick is uniform over the chosen list.
 */
using System.Collections.Generic;
using UnityEngine;

public class JokeLines : MonoBehaviour
{
    /// <summary>
    /// Hidden in the inspector because Start replaces every list with a new one, so any values
    /// serialized for these fields would be discarded before use.
    /// </summary>
    [HideInInspector] public List<string> punNormalAttacks;
    [HideInInspector] public List<string> punSpecialAttacks;
    [HideInInspector] public List<string> blackHumorNormalAttacks;
    [HideInInspector] public List<string> blackHumorSpecialAttacks;
    [HideInInspector] public List<string> cringeNormalAttacks;
    [HideInInspector] public List<string> cringeSpecialAttacks;
    [HideInInspector] public List<string> doGooderNormalAttacks;
    [HideInInspector] public List<string> doGooderSpecialAttacks;
    [HideInInspector] public List<string> healingItemUse;
    [HideInInspector] public List<string> defend;
    /// <summary>
    /// These four hold enemy normal-attack lines, paired with humor types in GetActionSentence:
    /// genAlpha with pun, basementDweller with blackHumor, tiktoker with cringe and genZ with
    /// doGooder.
    /// </summary>
    [HideInInspector] public List<string> genZ;
    [HideInInspector] public List<string> genAlpha;
    [HideInInspector] public List<string> tiktoker;
    [HideInInspector] public List<string> basementDweller;
    
    // Audio clips for different joke types
    // Index 0 is for pun, 1 is for black humor, 2 is for cringe, 3 is for do-gooder
    public AudioClip[] audioClips;
    
    /// <summary>
    /// Unity calls Start once before the component's first frame update, and every list is rebuilt
    /// from empty here. A GetActionSentence call made before this runs does not see these lines,
    /// and an empty list makes its index 0 throw.
    /// </summary>
    private void Start()
    {
        punNormalAttacks = new List<string>();
        punSpecialAttacks = new List<string>();
        blackHumorNormalAttacks = new List<string>();
        blackHumorSpecialAttacks = new List<string>();
        cringeNormalAttacks = new List<string>();
        cringeSpecialAttacks = new List<string>();
        doGooderNormalAttacks = new List<string>();
        doGooderSpecialAttacks = new List<string>();
        healingItemUse = new List<string>();
        defend = new List<string>();
        genZ = new List<string>();
        genAlpha = new List<string>();
        tiktoker = new List<string>();
        basementDweller = new List<string>();
        
        // List of all normal attack jokes per HumorType
        punNormalAttacks.Add("\"Singing in the shower is fun until you get soap in your mouth. Then it's a soap opera!\"");
        punNormalAttacks.Add("\"What do you call a fish wearing a bowtie? Sofishticated!\"");
        punNormalAttacks.Add("\"I only know 25 letters of the alphabet. I don't know y!\"");
        punNormalAttacks.Add("\"A skeleton walks into a bar and says: 'Hey, bartender. I'll have one beer and a mop.'\"");
        punNormalAttacks.Add("\"Where do fruits go on vacation? Pear-is!\"");
        punNormalAttacks.Add("\"What do french people call a very bad Thursday? A trajeudi\"");
        punNormalAttacks.Add("\"A man walks into a zoo, but the only animal in the zoo is a dog. It's a shitzu\"");
        punNormalAttacks.Add("\"Cowboys don't roll joints, they tumble weed\"");
        
        // List of all special attack jokes per HumorType
        punSpecialAttacks.Add("\"This one uses the power of the mind goblin!\"");
        punSpecialAttacks.Add("\"I don't remember the evolution of Rhyhorn...\"");
        punSpecialAttacks.Add("\"I think I dropped my CDs\"");
        punSpecialAttacks.Add("\"Did you see my zamatta?\"");
        punSpecialAttacks.Add("\"fffff\"");

        blackHumorNormalAttacks.Add("\"This graveyard looks overcrowded. People must be dying to get in!\"");
        blackHumorNormalAttacks.Add("\"My wife left a note on the fridge that said, “This isn’t working.” I’m not sure what she’s talking about. I opened the fridge door and it’s working fine?\"");
        blackHumorNormalAttacks.Add("\"I just came across my wife’s Tinder profile and I’m so angry about her lies. She is not 'fun to be around.'\"");
        blackHumorNormalAttacks.Add("\"My wife says making love is even better on vacation. I wish she didn’t tell me via email.\"");
        
        blackHumorSpecialAttacks.Add("\"Why Penny fell from the swing? Because she has no hands\"");
        blackHumorSpecialAttacks.Add("\"'Knock knock...' 'Who's there?' 'Not Penny for sure'\"");
        blackHumorSpecialAttacks.Add("\"When I die, I want to die like my grandfather who died peacefully in his sleep. Not screaming like all the passengers in his car.\"");

        cringeNormalAttacks.Add("\"Amogus\"");
        cringeNormalAttacks.Add("\"I've found a silly picture of a cat eating a cheesburger on Facebook\"");
        cringeNormalAttacks.Add("\"I've lost my facebook password, can you help me?\"");
        cringeSpecialAttacks.Add("\"The developers didn't write any jokes for this attack\"");
        cringeSpecialAttacks.Add("\"We are game devs, we work on our 50 inches TV because it lets us see the project and the code side by side\"");
        cringeSpecialAttacks.Add("\"We are game devs, we'll ear shirts from out games, because marketing never stops\"");
        cringeSpecialAttacks.Add("\"We are game devs, sometimes we don't shower for several days, because the code does not compile when the water is running\"");
        cringeSpecialAttacks.Add("\"We are game devs, we're always stoked up on a lot of tea or coffee\"");
        
        doGooderNormalAttacks.Add("\"Saying 'OK Boomer' is rude and you should stop\"");
        doGooderNormalAttacks.Add("\"Don't forget to say 'please' and 'thank you' Manners matter, you know\"");
        doGooderNormalAttacks.Add("\"Hey, watch your language! Let's keep this family-friendly, shall we?\"");
        doGooderNormalAttacks.Add("\"Think before you speak. Words can hurt, you know\"");
        doGooderNormalAttacks.Add("\"fffff\"");
        doGooderSpecialAttacks.Add("*Starts to sing 'I'm unstoppable' by SIA*");
        doGooderSpecialAttacks.Add("\"I'm sure my tape can fix you as well\"");
        doGooderSpecialAttacks.Add("*Provides sun cream*");
        
        healingItemUse.Add("*Cracks open a cold one with the boys*");
        healingItemUse.Add("*Eats BBQ leftovers*");
        healingItemUse.Add("*Smokes some zaza from 1985*");
        
        defend.Add("\"Sticks and stone might break my bones but you can never hurt me\"");
        defend.Add("*Wears another pair of cargo pants and socks with sandals*");
        defend.Add("*Takes out some good stuff from the toolbox*");
        defend.Add("*Tries to change channel with the remote*");
        
        // Enemy lines are plain text or starred actions with no surrounding quotes, unlike the
        // quoted player normal-attack lines.
        genZ.Add("Generic rant about boomers");
        genZ.Add("Storm of glass shards from the cracked iphone screen");
        genZ.Add("Top text");
        genZ.Add("Fidget spinner punch");
        
        genAlpha.Add("*Rotating iPad*");
        genAlpha.Add("*Skibidi Toilet marathon*");
        genAlpha.Add("*Fortnite emote*");
        
        tiktoker.Add("*Throwing rocks at people challenge*");
        tiktoker.Add("*Capcut montage*");
        tiktoker.Add("*Dance to the last pop hit*");
        tiktoker.Add("*Duet with another tiktoker*");
        
        basementDweller.Add("*Misoginy*");
        basementDweller.Add("*Ban hammer*");
        basementDweller.Add("*Wear programmer socks*");
        basementDweller.Add("*Doxxing on 4chan*");

    }
    
    /// <summary>
    /// Returns the chosen line and its clip as a pair. Random.Range with integer bounds excludes
    /// the upper bound, so Random.Range(0, Count) yields only valid indices; with the eight pun
    /// lines, each index from 0 to 7 comes up with equal odds. The isPlayer flag matters only for
    /// ActionType.Attack.
    /// </summary>
    public System.Tuple<string, AudioClip> GetActionSentence(HumorType humorType, ActionType actionType, bool isPlayer)
    {
        if (actionType == ActionType.Attack)
        {
            if (humorType == HumorType.pun)
            {
                if (isPlayer)
                {
                    // Return string and the corresponding audio clip
                    return System.Tuple.Create(punNormalAttacks[Random.Range(0, punNormalAttacks.Count)], audioClips[0]);
                }
                // Enemy attacks use clip indices 3 to 6 (3 for pun, 4 for blackHumor, 5 for
                // cringe, 6 for doGooder), so audioClips needs at least seven entries for every
                // enemy branch to work. Pun enemies share clip 3 with do-gooder players.
                return System.Tuple.Create(genAlpha[Random.Range(0, genAlpha.Count)], audioClips[3]);
            }
            else if (humorType == HumorType.blackHumor)
            {
                if (isPlayer)
                    return System.Tuple.Create(blackHumorNormalAttacks[Random.Range(0, blackHumorNormalAttacks.Count)], audioClips[1]);
                return System.Tuple.Create(basementDweller[Random.Range(0, basementDweller.Count)], audioClips[4]);
            }
            else if (humorType == HumorType.cringe)
            {
                if (isPlayer) 
                    return System.Tuple.Create(cringeNormalAttacks[Random.Range(0, cringeNormalAttacks.Count)], audioClips[2]);
                return System.Tuple.Create(tiktoker[Random.Range(0, tiktoker.Count)], audioClips[5]);
            }
            else if (humorType == HumorType.doGooder)
            {
                if (isPlayer)
                    return System.Tuple.Create(doGooderNormalAttacks[Random.Range(0, doGooderNormalAttacks.Count)], audioClips[3]);
                return System.Tuple.Create(genZ[Random.Range(0, genZ.Count)], audioClips[6]);
            }
            else
            {
                // The enum declares exactly four humor types and all are handled above, so this
                // branch runs only for a value cast from an out-of-range integer; it logs an error
                // and returns an empty line with clip 0.
                Debug.LogError("Humor type not found!");
                return System.Tuple.Create("", audioClips[0]);
            }
        }
        else if (actionType == ActionType.SpecialMove)
        {
            // Special moves ignore isPlayer, so an enemy using a special move speaks from the same
            // per-humor list as the player.
            if (humorType == HumorType.pun)
                return System.Tuple.Create(punSpecialAttacks[Random.Range(0, punSpecialAttacks.Count)], audioClips[0]);
            if (humorType == HumorType.blackHumor)
                return System.Tuple.Create(blackHumorSpecialAttacks[Random.Range(0, blackHumorSpecialAttacks.Count)], audioClips[1]);
            if (humorType == HumorType.cringe)
                return System.Tuple.Create(cringeSpecialAttacks[Random.Range(0, cringeSpecialAttacks.Count)], audioClips[2]);
            if (humorType == HumorType.doGooder)
                return System.Tuple.Create(doGooderSpecialAttacks[Random.Range(0, doGooderSpecialAttacks.Count)], audioClips[3]);

            else
            {
                Debug.LogError("Humor type not found!");
                return System.Tuple.Create("", audioClips[0]);
            }
        }
        else if (actionType == ActionType.Defend)
            return System.Tuple.Create(defend[Random.Range(0, defend.Count)], audioClips[0]);
        else if (actionType == ActionType.UseItem)
            return System.Tuple.Create(healingItemUse[Random.Range(0, healingItemUse.Count)], audioClips[0]);

        else
        {
            // As with the humor fallbacks, only an ActionType value outside the four declared
            // members reaches this.
            Debug.LogError("Action type not found!");
            return System.Tuple.Create("", audioClips[0]);
        }
    }
}
