/*
 * Loads every texture the game uses in thirteen stages spread over repeated calls to Load, running
 * at most one stage per call. Each call first uses up any pending Load_Wait count. It then counts
 * Load_Delay up to 10, and only on the call after that does it load the stage chosen by
 * Load_Counter, advance the counter and reset the delay. Stages 0 to 8 fill fixed slots of frame
 * arrays, stage 9 loads single images plus two numbered series, and stages 10 to 12 fill arrays
 * whose lengths decide how many numbered assets are requested. When the counter reaches 13,
 * Init_Game runs and FadeTo is given state.Splash on that same call.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

///main
namespace Daltevia
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        /// <summary>
        /// Each call does at most one unit of work and then returns, so loading is spread over many
        /// calls instead of happening in one. All progress lives in the fields Load_Wait,
        /// Load_Delay and Load_Counter, which must keep their values between calls. Starting with
        /// Load_Wait at 0, Load_Delay at 0 and Load_Counter at 0, stage k runs on call 11 × (k +
        /// 1): stage 0 on call 11, stage 1 on call 22, and the last stage, 12, on call 143.
        /// </summary>
        private void Load()
        {
            // While Load_Wait is above zero, a call only subtracts one and leaves Load_Delay and
            // Load_Counter alone. A wait of 5 therefore holds everything back for exactly five
            // calls (5→4→3→2→1→0), and the sixth call moves on to the delay step. A zero or
            // negative value skips straight to the delay step on the same call, because the
            // decrement is guarded by the greater-than test.
            if (Load_Wait > 0) Load_Wait--;else
            {
                // Load_Delay paces the stages. Each call that finds it below 10 adds one and
                // returns, and the call that finds it at 10 loads a stage and resets it to 0
                // further down. After a reset, values 0 through 9 each cost one call, so ten idle
                // calls pass between stages. A Load_Delay already at 10 or more when a call begins
                // runs a stage immediately.
                if (Load_Delay < 10) Load_Delay++;
                else
                {
                    // Load_Counter selects exactly one branch of this chain per loading call, and
                    // stage 0 fills image_girl. A value outside 0 to 12 matches no branch, so such
                    // a call loads nothing but still advances the counter and resets the delay
                    // below.
                    if (Load_Counter == 0)
                    {// girl
                        // Content.Load returns the compiled asset named by its content path,
                        // written without an extension and relative to the content manager's root.
                        // A missing asset raises a ContentLoadException, which leaves this call
                        // before the counter is advanced. The trailing number on each line repeats
                        // the slot index. Slot 0 holds the first girl frame, and this stage writes
                        // up to slot 108, so image_girl needs at least 109 elements or an index
                        // exception follows.
                        image_girl[0] = Content.Load<Texture2D>("girl/Daltevia On Paper");//0
                        // Frames of one animation sit in consecutive slots in the order of their
                        // asset numbers: "Fall 1" goes to slot 1 and "Fall 2" to slot 2. Any code
                        // that reads these arrays by number depends on this order, so inserting a
                        // frame in the middle shifts the meaning of every later slot.
                        image_girl[1] = Content.Load<Texture2D>("girl/Daltevia On Paper Fall 1");//1
                        image_girl[2] = Content.Load<Texture2D>("girl/Daltevia On Paper Fall 2");//2
                        // The eight "Straight Jacket Death" frames fill slots 3 to 10, so frame n
                        // sits at n + 2 and frame 8 lands in slot 10. The rest of the straight
                        // jacket group continues in slots 11 to 20.
                        image_girl[3] = Content.Load<Texture2D>("girl/Daltevia Straight Jacket Death 1");//3
                        image_girl[4] = Content.Load<Texture2D>("girl/Daltevia Straight Jacket Death 2");//4
                        image_girl[5] = Content.Load<Texture2D>("girl/Daltevia Straight Jacket Death 3");//5
                        image_girl[6] = Content.Load<Texture2D>("girl/Daltevia Straight Jacket Death 4");//6
                        image_girl[7] = Content.Load<Texture2D>("girl/Daltevia Straight Jacket Death 5");//7
                        image_girl[8] = Content.Load<Texture2D>("girl/Daltevia Straight Jacket Death 6");//8
                        image_girl[9] = Content.Load<Texture2D>("girl/Daltevia Straight Jacket Death 7");//9
                        image_girl[10] = Content.Load<Texture2D>("girl/Daltevia Straight Jacket Death 8");//10
                        image_girl[11] = Content.Load<Texture2D>("girl/Daltevia Straight Jacket Double Jump");//11
                        image_girl[12] = Content.Load<Texture2D>("girl/Daltevia Straight Jacket Hit");//12
                        // The three straight jacket jump frames take slots 13 to 15 (frame n at n
                        // + 12), and the three run frames that follow take 16 to 18 (n + 15).
                        image_girl[13] = Content.Load<Texture2D>("girl/Daltevia Straight Jacket Jump 1");//13
                        image_girl[14] = Content.Load<Texture2D>("girl/Daltevia Straight Jacket Jump 2");//14
                        image_girl[15] = Content.Load<Texture2D>("girl/Daltevia Straight Jacket Jump 3");//15
                        image_girl[16] = Content.Load<Texture2D>("girl/Daltevia Straight Jacket Run 1");//16
                        image_girl[17] = Content.Load<Texture2D>("girl/Daltevia Straight Jacket Run 2");//17
                        image_girl[18] = Content.Load<Texture2D>("girl/Daltevia Straight Jacket Run 3");//18
                        image_girl[19] = Content.Load<Texture2D>("girl/Daltevia Straight Jacket Slide");//19
                        image_girl[20] = Content.Load<Texture2D>("girl/Daltevia Straight Jacket Stand");//20
                        // The claw frames start here and run through slot 63, with one more at 89.
                        // Attack pairs are laid out left before right: "Air Left Arm Attack 1" and
                        // "2" go to 22 and 23, and "Air Right Arm Attack 1" and "2" go to 24 and
                        // 25.
                        image_girl[21] = Content.Load<Texture2D>("girl/Daltevia Claw Air Final Combo Attack");//21
                        image_girl[22] = Content.Load<Texture2D>("girl/Daltevia Claw Air Left Arm Attack 1");//22
                        image_girl[23] = Content.Load<Texture2D>("girl/Daltevia Claw Air Left Arm Attack 2");//23
                        image_girl[24] = Content.Load<Texture2D>("girl/Daltevia Claw Air Right Arm Attack 1");//24
                        image_girl[25] = Content.Load<Texture2D>("girl/Daltevia Claw Air Right Arm Attack 2");//25
                        // The six "Break Free of Jacket" frames fill slots 26 to 31, frame n at n
                        // + 25, so frame 6 is slot 31.
                        image_girl[26] = Content.Load<Texture2D>("girl/Daltevia Claw Break Free of Jacket 1");//26
                        image_girl[27] = Content.Load<Texture2D>("girl/Daltevia Claw Break Free of Jacket 2");//27
                        image_girl[28] = Content.Load<Texture2D>("girl/Daltevia Claw Break Free of Jacket 3");//28
                        image_girl[29] = Content.Load<Texture2D>("girl/Daltevia Claw Break Free of Jacket 4");//29
                        image_girl[30] = Content.Load<Texture2D>("girl/Daltevia Claw Break Free of Jacket 5");//30
                        image_girl[31] = Content.Load<Texture2D>("girl/Daltevia Claw Break Free of Jacket 6");//31
                        image_girl[32] = Content.Load<Texture2D>("girl/Daltevia Claw Double Jump");//32
                        image_girl[33] = Content.Load<Texture2D>("girl/Daltevia Claw Final Combo Attack");//33
                        image_girl[34] = Content.Load<Texture2D>("girl/Daltevia Claw Heal 1");//34
                        image_girl[35] = Content.Load<Texture2D>("girl/Daltevia Claw Heal 2");//35
                        // The four "Hit To Ground" frames take slots 36 to 39 (n + 35). The single
                        // claw hit frame comes after them at 40.
                        image_girl[36] = Content.Load<Texture2D>("girl/Daltevia Claw Hit To Ground 1");//36
                        image_girl[37] = Content.Load<Texture2D>("girl/Daltevia Claw Hit To Ground 2");//37
                        image_girl[38] = Content.Load<Texture2D>("girl/Daltevia Claw Hit To Ground 3");//38
                        image_girl[39] = Content.Load<Texture2D>("girl/Daltevia Claw Hit To Ground 4");//39
                        image_girl[40] = Content.Load<Texture2D>("girl/Daltevia Claw Hit");//40
                        image_girl[41] = Content.Load<Texture2D>("girl/Daltevia Claw Jump 1");//41
                        image_girl[42] = Content.Load<Texture2D>("girl/Daltevia Claw Jump 2");//42
                        image_girl[43] = Content.Load<Texture2D>("girl/Daltevia Claw Jump 3");//43
                        image_girl[44] = Content.Load<Texture2D>("girl/Daltevia Claw Left Arm Attack 1");//44
                        image_girl[45] = Content.Load<Texture2D>("girl/Daltevia Claw Left Arm Attack 2");//45
                        image_girl[46] = Content.Load<Texture2D>("girl/Daltevia Claw Right Arm Attack 1");//46
                        image_girl[47] = Content.Load<Texture2D>("girl/Daltevia Claw Right Arm Attack 2");//47
                        image_girl[48] = Content.Load<Texture2D>("girl/Daltevia Claw Run 1");//48
                        image_girl[49] = Content.Load<Texture2D>("girl/Daltevia Claw Run 2");//49
                        image_girl[50] = Content.Load<Texture2D>("girl/Daltevia Claw Run 3");//50
                        image_girl[51] = Content.Load<Texture2D>("girl/Daltevia Claw Slide");//51
                        image_girl[52] = Content.Load<Texture2D>("girl/Daltevia Claw Stand 1");//52
                        image_girl[53] = Content.Load<Texture2D>("girl/Daltevia Claw Stand 2");//53
                        // The eight claw teleport frames fill slots 54 to 61, frame n at n + 53,
                        // so "Teleport 8" lands in 61. The two claw throw frames close the claw
                        // block at 62 and 63.
                        image_girl[54] = Content.Load<Texture2D>("girl/Daltevia Claw Teleport 1");//54
                        image_girl[55] = Content.Load<Texture2D>("girl/Daltevia Claw Teleport 2");//55
                        image_girl[56] = Content.Load<Texture2D>("girl/Daltevia Claw Teleport 3");//56
                        image_girl[57] = Content.Load<Texture2D>("girl/Daltevia Claw Teleport 4");//57
                        image_girl[58] = Content.Load<Texture2D>("girl/Daltevia Claw Teleport 5");//58
                        image_girl[59] = Content.Load<Texture2D>("girl/Daltevia Claw Teleport 6");//59
                        image_girl[60] = Content.Load<Texture2D>("girl/Daltevia Claw Teleport 7");//60
                        image_girl[61] = Content.Load<Texture2D>("girl/Daltevia Claw Teleport 8");//61
                        image_girl[62] = Content.Load<Texture2D>("girl/Daltevia Claw Throw 1");//62
                        image_girl[63] = Content.Load<Texture2D>("girl/Daltevia Claw Throw 2");//63
                        // The sword frames fill slots 64 to 88, a block of 25. They list the same
                        // actions as the claw block in the same relative order, but have no
                        // break-free, hit-to-ground or teleport sets. That is why this block is
                        // shorter than the claw block's 43 slots.
                        image_girl[64] = Content.Load<Texture2D>("girl/Daltevia Sword Air Final Combo Attack");//64
                        image_girl[65] = Content.Load<Texture2D>("girl/Daltevia Sword Air Left Arm Attack 1");//65
                        image_girl[66] = Content.Load<Texture2D>("girl/Daltevia Sword Air Left Arm Attack 2");//66
                        image_girl[67] = Content.Load<Texture2D>("girl/Daltevia Sword Air Right Arm Attack 1");//67
                        image_girl[68] = Content.Load<Texture2D>("girl/Daltevia Sword Air Right Arm Attack 2");//68
                        image_girl[69] = Content.Load<Texture2D>("girl/Daltevia Sword Double Jump");//69
                        image_girl[70] = Content.Load<Texture2D>("girl/Daltevia Sword Final Combo Attack");//70
                        image_girl[71] = Content.Load<Texture2D>("girl/Daltevia Sword Heal 1");//71
                        image_girl[72] = Content.Load<Texture2D>("girl/Daltevia Sword Heal 2");//72
                        // Unlike the claw block, the sword block has a single hit frame and no
                        // hit-to-ground set, so the sword jump frames follow directly at 74 to 76.
                        image_girl[73] = Content.Load<Texture2D>("girl/Daltevia Sword Hit");//73
                        image_girl[74] = Content.Load<Texture2D>("girl/Daltevia Sword Jump 1");//74
                        image_girl[75] = Content.Load<Texture2D>("girl/Daltevia Sword Jump 2");//75
                        image_girl[76] = Content.Load<Texture2D>("girl/Daltevia Sword Jump 3");//76
                        image_girl[77] = Content.Load<Texture2D>("girl/Daltevia Sword Left Arm Attack 1");//77
                        image_girl[78] = Content.Load<Texture2D>("girl/Daltevia Sword Left Arm Attack 2");//78
                        image_girl[79] = Content.Load<Texture2D>("girl/Daltevia Sword Right Arm Attack 1");//79
                        image_girl[80] = Content.Load<Texture2D>("girl/Daltevia Sword Right Arm Attack 2");//80
                        image_girl[81] = Content.Load<Texture2D>("girl/Daltevia Sword Run 1");//81
                        image_girl[82] = Content.Load<Texture2D>("girl/Daltevia Sword Run 2");//82
                        image_girl[83] = Content.Load<Texture2D>("girl/Daltevia Sword Run 3");//83
                        image_girl[84] = Content.Load<Texture2D>("girl/Daltevia Sword Slide");//84
                        image_girl[85] = Content.Load<Texture2D>("girl/Daltevia Sword Stand 1");//85
                        image_girl[86] = Content.Load<Texture2D>("girl/Daltevia Sword Stand 2");//86
                        image_girl[87] = Content.Load<Texture2D>("girl/Daltevia Sword Throw 1");//87
                        image_girl[88] = Content.Load<Texture2D>("girl/Daltevia Sword Throw 2");//88
                        // The claw death frame sits after the sword block rather than with the
                        // other claw frames. The claw frames are therefore not one range: they
                        // cover 21 to 63 plus 89.
                        image_girl[89] = Content.Load<Texture2D>("girl/Daltevia Claw Death");//89

                        // Each goblin kill sequence has frame 1, frame 2 and a final "F" frame.
                        // The big-head sequence takes slots 90, 91 and 92, and the small-head
                        // sequence takes 93, 94 and 95.
                        image_girl[90] = Content.Load<Texture2D>("girl/Daltevia Claw Kill Goblin Big Head 1");//90
                        image_girl[91] = Content.Load<Texture2D>("girl/Daltevia Claw Kill Goblin Big Head 2");//91
                        image_girl[92] = Content.Load<Texture2D>("girl/Daltevia Claw Kill Goblin Big Head F");//92
                        image_girl[93] = Content.Load<Texture2D>("girl/Daltevia Claw Kill Goblin Small Head 1");//93
                        image_girl[94] = Content.Load<Texture2D>("girl/Daltevia Claw Kill Goblin Small Head 2");//94
                        image_girl[95] = Content.Load<Texture2D>("girl/Daltevia Claw Kill Goblin Small Head F");//95
                        // The ten "Alt Death" frames fill slots 96 to 105, frame n at n + 95, so
                        // "Alt Death 10" lands in 105.
                        image_girl[96] = Content.Load<Texture2D>("girl/Daltevia Alt Death 1");//96
                        image_girl[97] = Content.Load<Texture2D>("girl/Daltevia Alt Death 2");//97
                        image_girl[98] = Content.Load<Texture2D>("girl/Daltevia Alt Death 3");//98
                        image_girl[99] = Content.Load<Texture2D>("girl/Daltevia Alt Death 4");//99
                        image_girl[100] = Content.Load<Texture2D>("girl/Daltevia Alt Death 5");//100
                        image_girl[101] = Content.Load<Texture2D>("girl/Daltevia Alt Death 6");//101
                        image_girl[102] = Content.Load<Texture2D>("girl/Daltevia Alt Death 7");//102
                        image_girl[103] = Content.Load<Texture2D>("girl/Daltevia Alt Death 8");//103
                        image_girl[104] = Content.Load<Texture2D>("girl/Daltevia Alt Death 9");//104
                        image_girl[105] = Content.Load<Texture2D>("girl/Daltevia Alt Death 10");//105

                        // The last three slots, 106 to 108, end the stage. The highest index
                        // written here is 108, which is where the 109-element minimum for
                        // image_girl comes from.
                        image_girl[106] = Content.Load<Texture2D>("girl/Daltevia Attack Head Demon ground 1");//106
                        image_girl[107] = Content.Load<Texture2D>("girl/Daltevia Attack Head Demon ground 2");//107
                        image_girl[108] = Content.Load<Texture2D>("girl/Daltevia Meshing in to final attack");//108

                    }
                    else if (Load_Counter == 1)
                    {// goblin
                        // Stage 1 fills image_goblin slots 0 to 30, so the array needs at least 31
                        // elements. These lines carry no trailing index comments, so the bracketed
                        // number alone gives the slot.
                        image_goblin[0] = Content.Load<Texture2D>("goblin/Demon Goblin Air Attack");
                        // "Attack 1" to "Attack 3" land in slots 1 to 3, so here the frame number
                        // equals the slot.
                        image_goblin[1] = Content.Load<Texture2D>("goblin/Demon Goblin Attack 1");
                        image_goblin[2] = Content.Load<Texture2D>("goblin/Demon Goblin Attack 2");
                        image_goblin[3] = Content.Load<Texture2D>("goblin/Demon Goblin Attack 3");
                        // Each death variant gets two frames: brain death at slots 4 and 5, and
                        // head death at 6 and 7.
                        image_goblin[4] = Content.Load<Texture2D>("goblin/Demon Goblin Brain Death 1");
                        image_goblin[5] = Content.Load<Texture2D>("goblin/Demon Goblin Brain Death 2");
                        image_goblin[6] = Content.Load<Texture2D>("goblin/Demon Goblin Head Death 1");
                        image_goblin[7] = Content.Load<Texture2D>("goblin/Demon Goblin Head Death 2");
                        image_goblin[8] = Content.Load<Texture2D>("goblin/Demon Goblin Hit");
                        // The three goblin jump frames fill slots 9 to 11, frame n at n + 8.
                        image_goblin[9] = Content.Load<Texture2D>("goblin/Demon Goblin Jump 1");
                        image_goblin[10] = Content.Load<Texture2D>("goblin/Demon Goblin Jump 2");
                        image_goblin[11] = Content.Load<Texture2D>("goblin/Demon Goblin Jump 3");
                        // The two "Kill Daltevia" frames take slots 12 and 13. The four
                        // special-attack frames follow at 14 to 17, frame n at n + 13.
                        image_goblin[12] = Content.Load<Texture2D>("goblin/Demon Goblin Kill Daltevia 1");
                        image_goblin[13] = Content.Load<Texture2D>("goblin/Demon Goblin Kill Daltevia 2");
                        image_goblin[14] = Content.Load<Texture2D>("goblin/Demon Goblin Special Attack 1");
                        image_goblin[15] = Content.Load<Texture2D>("goblin/Demon Goblin Special Attack 2");
                        image_goblin[16] = Content.Load<Texture2D>("goblin/Demon Goblin Special Attack 3");
                        image_goblin[17] = Content.Load<Texture2D>("goblin/Demon Goblin Special Attack 4");
                        image_goblin[18] = Content.Load<Texture2D>("goblin/Demon Goblin Stand");
                        image_goblin[19] = Content.Load<Texture2D>("goblin/Demon Goblin Taken Down 1");
                        image_goblin[20] = Content.Load<Texture2D>("goblin/Demon Goblin Taken Down 2");
                        // The three walk frames fill slots 21 to 23 (n + 20), right after the two
                        // "Taken Down" frames at 19 and 20.
                        image_goblin[21] = Content.Load<Texture2D>("goblin/Demon Goblin Walk 1");
                        image_goblin[22] = Content.Load<Texture2D>("goblin/Demon Goblin Walk 2");
                        image_goblin[23] = Content.Load<Texture2D>("goblin/Demon Goblin Walk 3");
                        // These asset names have no space before the digit ("Alt Death1"), unlike
                        // the girl's "Alt Death 1", and each string must match the content name
                        // exactly. The seven frames fill slots 24 to 30, frame n at n + 23.
                        image_goblin[24] = Content.Load<Texture2D>("goblin/Demon Goblin Alt Death1");
                        image_goblin[25] = Content.Load<Texture2D>("goblin/Demon Goblin Alt Death2");
                        image_goblin[26] = Content.Load<Texture2D>("goblin/Demon Goblin Alt Death3");
                        image_goblin[27] = Content.Load<Texture2D>("goblin/Demon Goblin Alt Death4");
                        image_goblin[28] = Content.Load<Texture2D>("goblin/Demon Goblin Alt Death5");
                        image_goblin[29] = Content.Load<Texture2D>("goblin/Demon Goblin Alt Death6");
                        image_goblin[30] = Content.Load<Texture2D>("goblin/Demon Goblin Alt Death7");
                    }
                    else if (Load_Counter == 2)
                    {//head
                        // Stage 2 fills image_head slots 0 to 32, so the array needs at least 33
                        // elements. The six "Alt Death" frames come first, at 0 to 5, with frame n
                        // at n - 1.
                        image_head[0] = Content.Load<Texture2D>("head/Demon Head Alt Death 1");
                        image_head[1] = Content.Load<Texture2D>("head/Demon Head Alt Death 2");
                        image_head[2] = Content.Load<Texture2D>("head/Demon Head Alt Death 3");
                        image_head[3] = Content.Load<Texture2D>("head/Demon Head Alt Death 4");
                        image_head[4] = Content.Load<Texture2D>("head/Demon Head Alt Death 5");
                        image_head[5] = Content.Load<Texture2D>("head/Demon Head Alt Death 6");
                        // The six eye-attack frames fill slots 6 to 11, frame n at n + 5, so "Eye
                        // Attack 6" lands in 11.
                        image_head[6] = Content.Load<Texture2D>("head/Demon Head Eye Attack 1");
                        image_head[7] = Content.Load<Texture2D>("head/Demon Head Eye Attack 2");
                        image_head[8] = Content.Load<Texture2D>("head/Demon Head Eye Attack 3");
                        image_head[9] = Content.Load<Texture2D>("head/Demon Head Eye Attack 4");
                        image_head[10] = Content.Load<Texture2D>("head/Demon Head Eye Attack 5");
                        image_head[11] = Content.Load<Texture2D>("head/Demon Head Eye Attack 6");
                        // The finishing frames come in three pairs in a row: "Finish Daltevia" at
                        // 12 and 13, "Finished Ground" at 14 and 15, and "Finished Ground Final"
                        // at 16 and 17.
                        image_head[12] = Content.Load<Texture2D>("head/Demon Head Finish Daltevia 1");
                        image_head[13] = Content.Load<Texture2D>("head/Demon Head Finish Daltevia 2");
                        image_head[14] = Content.Load<Texture2D>("head/Demon Head Finished Ground 1");
                        image_head[15] = Content.Load<Texture2D>("head/Demon Head Finished Ground 2");
                        image_head[16] = Content.Load<Texture2D>("head/Demon Head Finished Ground Final 1");
                        image_head[17] = Content.Load<Texture2D>("head/Demon Head Finished Ground Final 2");
                        image_head[18] = Content.Load<Texture2D>("head/Demon Head Hit");
                        image_head[19] = Content.Load<Texture2D>("head/Demon Head Jump 1");
                        // The four jump frames fill slots 19 to 22 (n + 18). The two jump-attack
                        // frames follow at 23 and 24.
                        image_head[20] = Content.Load<Texture2D>("head/Demon Head Jump 2");
                        image_head[21] = Content.Load<Texture2D>("head/Demon Head Jump 3");
                        image_head[22] = Content.Load<Texture2D>("head/Demon Head Jump 4");
                        image_head[23] = Content.Load<Texture2D>("head/Demon Head Jump Attack 1");
                        image_head[24] = Content.Load<Texture2D>("head/Demon Head Jump Attack 2");
                        image_head[25] = Content.Load<Texture2D>("head/Demon Head Stand");
                        image_head[26] = Content.Load<Texture2D>("head/Demon Head Star Attack");
                        // The three tail-attack frames at 27 to 29 and the three walk frames at 30
                        // to 32 close the stage. Slot 32 is the highest index written to
                        // image_head.
                        image_head[27] = Content.Load<Texture2D>("head/Demon Head Tail Attack 1");
                        image_head[28] = Content.Load<Texture2D>("head/Demon Head Tail Attack 2");
                        image_head[29] = Content.Load<Texture2D>("head/Demon Head Tail Attack 3");
                        image_head[30] = Content.Load<Texture2D>("head/Demon Head Walk 1");
                        image_head[31] = Content.Load<Texture2D>("head/Demon Head Walk 2");
                        image_head[32] = Content.Load<Texture2D>("head/Demon Head Walk 3");
                    }
                    else if (Load_Counter == 3)
                    {// goblin weapon type
                        // Stage 3 uses a two-dimensional array. The letter in the asset name
                        // selects the first index (A is 0, B is 1, C is 2), and the digit minus
                        // one selects the second, so "Special B3" goes to [1, 2]. The array must
                        // be at least 3 by 3.
                        image_goblin_special[0, 0] = Content.Load<Texture2D>("xtra/Demon Goblin Special A1");
                        image_goblin_special[0, 1] = Content.Load<Texture2D>("xtra/Demon Goblin Special A2");
                        image_goblin_special[0, 2] = Content.Load<Texture2D>("xtra/Demon Goblin Special A3");
                        image_goblin_special[1, 0] = Content.Load<Texture2D>("xtra/Demon Goblin Special B1");
                        image_goblin_special[1, 1] = Content.Load<Texture2D>("xtra/Demon Goblin Special B2");
                        image_goblin_special[1, 2] = Content.Load<Texture2D>("xtra/Demon Goblin Special B3");
                        image_goblin_special[2, 0] = Content.Load<Texture2D>("xtra/Demon Goblin Special C1");
                        image_goblin_special[2, 1] = Content.Load<Texture2D>("xtra/Demon Goblin Special C2");
                        image_goblin_special[2, 2] = Content.Load<Texture2D>("xtra/Demon Goblin Special C3");
                    }
                    else if (Load_Counter == 4)
                    {// boss 1
                        // Stage 4 fills image_boss1 slots 0 to 56 from the "boss1" path, so the
                        // array needs at least 57 elements. The five attack frames at 0 to 4 are
                        // followed by five charge frames at 5 to 9, where charge frame n sits at n
                        // + 4.
                        image_boss1[0] = Content.Load<Texture2D>("boss1/Slut Boss Blue Fire Attack 1");
                        image_boss1[1] = Content.Load<Texture2D>("boss1/Slut Boss Blue Fire Attack 2");
                        image_boss1[2] = Content.Load<Texture2D>("boss1/Slut Boss Blue Fire Attack 3");
                        image_boss1[3] = Content.Load<Texture2D>("boss1/Slut Boss Blue Fire Attack 4");
                        image_boss1[4] = Content.Load<Texture2D>("boss1/Slut Boss Blue Fire Attack 5");
                        image_boss1[5] = Content.Load<Texture2D>("boss1/Slut Boss Blue Fire Charge 1");
                        image_boss1[6] = Content.Load<Texture2D>("boss1/Slut Boss Blue Fire Charge 2");
                        image_boss1[7] = Content.Load<Texture2D>("boss1/Slut Boss Blue Fire Charge 3");
                        image_boss1[8] = Content.Load<Texture2D>("boss1/Slut Boss Blue Fire Charge 4");
                        image_boss1[9] = Content.Load<Texture2D>("boss1/Slut Boss Blue Fire Charge 5");
                        // A single body frame at slot 10 separates the first attack set from the
                        // second, which fills 11 to 15 (n + 10).
                        image_boss1[10] = Content.Load<Texture2D>("boss1/Slut Boss Body");
                        image_boss1[11] = Content.Load<Texture2D>("boss1/Slut Boss Fire Attack 1");
                        image_boss1[12] = Content.Load<Texture2D>("boss1/Slut Boss Fire Attack 2");
                        image_boss1[13] = Content.Load<Texture2D>("boss1/Slut Boss Fire Attack 3");
                        image_boss1[14] = Content.Load<Texture2D>("boss1/Slut Boss Fire Attack 4");
                        image_boss1[15] = Content.Load<Texture2D>("boss1/Slut Boss Fire Attack 5");
                        // The five shield intro frames fill slots 16 to 20 (n + 15), and the five
                        // shield loop frames fill 21 to 25 (n + 20).
                        image_boss1[16] = Content.Load<Texture2D>("boss1/Slut Boss Fire Shield Intro 1");
                        image_boss1[17] = Content.Load<Texture2D>("boss1/Slut Boss Fire Shield Intro 2");
                        image_boss1[18] = Content.Load<Texture2D>("boss1/Slut Boss Fire Shield Intro 3");
                        image_boss1[19] = Content.Load<Texture2D>("boss1/Slut Boss Fire Shield Intro 4");
                        image_boss1[20] = Content.Load<Texture2D>("boss1/Slut Boss Fire Shield Intro 5");
                        image_boss1[21] = Content.Load<Texture2D>("boss1/Slut Boss Fire Shield Loop 1");
                        image_boss1[22] = Content.Load<Texture2D>("boss1/Slut Boss Fire Shield Loop 2");
                        image_boss1[23] = Content.Load<Texture2D>("boss1/Slut Boss Fire Shield Loop 3");
                        image_boss1[24] = Content.Load<Texture2D>("boss1/Slut Boss Fire Shield Loop 4");
                        image_boss1[25] = Content.Load<Texture2D>("boss1/Slut Boss Fire Shield Loop 5");
                        // The twenty intro frames fill slots 26 to 45, frame n at n + 25, so
                        // "Intro 20" lands in 45.
                        image_boss1[26] = Content.Load<Texture2D>("boss1/Slut Boss Intro 1");
                        image_boss1[27] = Content.Load<Texture2D>("boss1/Slut Boss Intro 2");
                        image_boss1[28] = Content.Load<Texture2D>("boss1/Slut Boss Intro 3");
                        image_boss1[29] = Content.Load<Texture2D>("boss1/Slut Boss Intro 4");
                        image_boss1[30] = Content.Load<Texture2D>("boss1/Slut Boss Intro 5");
                        image_boss1[31] = Content.Load<Texture2D>("boss1/Slut Boss Intro 6");
                        image_boss1[32] = Content.Load<Texture2D>("boss1/Slut Boss Intro 7");
                        image_boss1[33] = Content.Load<Texture2D>("boss1/Slut Boss Intro 8");
                        image_boss1[34] = Content.Load<Texture2D>("boss1/Slut Boss Intro 9");
                        image_boss1[35] = Content.Load<Texture2D>("boss1/Slut Boss Intro 10");
                        image_boss1[36] = Content.Load<Texture2D>("boss1/Slut Boss Intro 11");
                        image_boss1[37] = Content.Load<Texture2D>("boss1/Slut Boss Intro 12");
                        image_boss1[38] = Content.Load<Texture2D>("boss1/Slut Boss Intro 13");
                        image_boss1[39] = Content.Load<Texture2D>("boss1/Slut Boss Intro 14");
                        image_boss1[40] = Content.Load<Texture2D>("boss1/Slut Boss Intro 15");
                        image_boss1[41] = Content.Load<Texture2D>("boss1/Slut Boss Intro 16");
                        image_boss1[42] = Content.Load<Texture2D>("boss1/Slut Boss Intro 17");
                        image_boss1[43] = Content.Load<Texture2D>("boss1/Slut Boss Intro 18");
                        image_boss1[44] = Content.Load<Texture2D>("boss1/Slut Boss Intro 19");
                        image_boss1[45] = Content.Load<Texture2D>("boss1/Slut Boss Intro 20");
                        // The second intro part is lettered rather than numbered: A to D land in
                        // slots 46 to 49.
                        image_boss1[46] = Content.Load<Texture2D>("boss1/Slut Boss Intro Part 2 A");
                        image_boss1[47] = Content.Load<Texture2D>("boss1/Slut Boss Intro Part 2 B");
                        image_boss1[48] = Content.Load<Texture2D>("boss1/Slut Boss Intro Part 2 C");
                        image_boss1[49] = Content.Load<Texture2D>("boss1/Slut Boss Intro Part 2 D");
                        // The four lightning attack frames at 50 to 53 and the three lightning
                        // shield frames at 54 to 56 end the stage.
                        image_boss1[50] = Content.Load<Texture2D>("boss1/Slut Boss Lightning Attack 1");
                        image_boss1[51] = Content.Load<Texture2D>("boss1/Slut Boss Lightning Attack 2");
                        image_boss1[52] = Content.Load<Texture2D>("boss1/Slut Boss Lightning Attack 3");
                        image_boss1[53] = Content.Load<Texture2D>("boss1/Slut Boss Lightning Attack 4");
                        image_boss1[54] = Content.Load<Texture2D>("boss1/Slut Boss Lightning Shield 1");
                        image_boss1[55] = Content.Load<Texture2D>("boss1/Slut Boss Lightning Shield 2");
                        image_boss1[56] = Content.Load<Texture2D>("boss1/Slut Boss Lightning Shield 3");
                    }
                    else if (Load_Counter == 5)
                    {// boss 2
                        // Stage 5 fills image_boss2 slots 0 to 80, so the array needs at least 81
                        // elements. The sixteen ball-attack intro frames come first, at 0 to 15,
                        // with frame n at n - 1.
                        image_boss2[0] = Content.Load<Texture2D>("boss2/Teacher Boss Ball Attack Intro 1");
                        image_boss2[1] = Content.Load<Texture2D>("boss2/Teacher Boss Ball Attack Intro 2");
                        image_boss2[2] = Content.Load<Texture2D>("boss2/Teacher Boss Ball Attack Intro 3");
                        image_boss2[3] = Content.Load<Texture2D>("boss2/Teacher Boss Ball Attack Intro 4");
                        image_boss2[4] = Content.Load<Texture2D>("boss2/Teacher Boss Ball Attack Intro 5");
                        image_boss2[5] = Content.Load<Texture2D>("boss2/Teacher Boss Ball Attack Intro 6");
                        image_boss2[6] = Content.Load<Texture2D>("boss2/Teacher Boss Ball Attack Intro 7");
                        image_boss2[7] = Content.Load<Texture2D>("boss2/Teacher Boss Ball Attack Intro 8");
                        image_boss2[8] = Content.Load<Texture2D>("boss2/Teacher Boss Ball Attack Intro 9");
                        image_boss2[9] = Content.Load<Texture2D>("boss2/Teacher Boss Ball Attack Intro 10");
                        image_boss2[10] = Content.Load<Texture2D>("boss2/Teacher Boss Ball Attack Intro 11");
                        image_boss2[11] = Content.Load<Texture2D>("boss2/Teacher Boss Ball Attack Intro 12");
                        image_boss2[12] = Content.Load<Texture2D>("boss2/Teacher Boss Ball Attack Intro 13");
                        image_boss2[13] = Content.Load<Texture2D>("boss2/Teacher Boss Ball Attack Intro 14");
                        image_boss2[14] = Content.Load<Texture2D>("boss2/Teacher Boss Ball Attack Intro 15");
                        image_boss2[15] = Content.Load<Texture2D>("boss2/Teacher Boss Ball Attack Intro 16");
                        // The single ball frame sits at slot 16, between the ball-attack intro and
                        // the four "Blood For Baby" frames at 17 to 20 (n + 16).
                        image_boss2[16] = Content.Load<Texture2D>("boss2/Teacher Boss Ball");
                        image_boss2[17] = Content.Load<Texture2D>("boss2/Teacher Boss Blood For Baby 1");
                        image_boss2[18] = Content.Load<Texture2D>("boss2/Teacher Boss Blood For Baby 2");
                        image_boss2[19] = Content.Load<Texture2D>("boss2/Teacher Boss Blood For Baby 3");
                        image_boss2[20] = Content.Load<Texture2D>("boss2/Teacher Boss Blood For Baby 4");
                        // The eight fire-snake frames fill slots 21 to 28, frame n at n + 20.
                        image_boss2[21] = Content.Load<Texture2D>("boss2/Teacher Boss Fire Snake Attack 1");
                        image_boss2[22] = Content.Load<Texture2D>("boss2/Teacher Boss Fire Snake Attack 2");
                        image_boss2[23] = Content.Load<Texture2D>("boss2/Teacher Boss Fire Snake Attack 3");
                        image_boss2[24] = Content.Load<Texture2D>("boss2/Teacher Boss Fire Snake Attack 4");
                        image_boss2[25] = Content.Load<Texture2D>("boss2/Teacher Boss Fire Snake Attack 5");
                        image_boss2[26] = Content.Load<Texture2D>("boss2/Teacher Boss Fire Snake Attack 6");
                        image_boss2[27] = Content.Load<Texture2D>("boss2/Teacher Boss Fire Snake Attack 7");
                        image_boss2[28] = Content.Load<Texture2D>("boss2/Teacher Boss Fire Snake Attack 8");
                        // This is the longest set in the stage: 34 intro frames at slots 29 to 62,
                        // frame n at n + 28. "Intro 34" is therefore slot 62, and the stool frame
                        // follows at 63.
                        image_boss2[29] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 1");
                        image_boss2[30] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 2");
                        image_boss2[31] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 3");
                        image_boss2[32] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 4");
                        image_boss2[33] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 5");
                        image_boss2[34] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 6");
                        image_boss2[35] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 7");
                        image_boss2[36] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 8");
                        image_boss2[37] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 9");
                        image_boss2[38] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 10");
                        image_boss2[39] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 11");
                        image_boss2[40] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 12");
                        image_boss2[41] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 13");
                        image_boss2[42] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 14");
                        image_boss2[43] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 15");
                        image_boss2[44] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 16");
                        image_boss2[45] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 17");
                        image_boss2[46] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 18");
                        image_boss2[47] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 19");
                        image_boss2[48] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 20");
                        image_boss2[49] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 21");
                        image_boss2[50] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 22");
                        image_boss2[51] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 23");
                        image_boss2[52] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 24");
                        image_boss2[53] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 25");
                        image_boss2[54] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 26");
                        image_boss2[55] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 27");
                        image_boss2[56] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 28");
                        image_boss2[57] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 29");
                        image_boss2[58] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 30");
                        image_boss2[59] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 31");
                        image_boss2[60] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 32");
                        image_boss2[61] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 33");
                        image_boss2[62] = Content.Load<Texture2D>("boss2/Teacher Boss Intro 34");
                        image_boss2[63] = Content.Load<Texture2D>("boss2/Teacher Boss Intro Stool");
                        // The six spike frames fill slots 64 to 69 (n + 63), followed by four star
                        // frames at 70 to 73 (n + 69).
                        image_boss2[64] = Content.Load<Texture2D>("boss2/Teacher Boss Spike Attack 1");
                        image_boss2[65] = Content.Load<Texture2D>("boss2/Teacher Boss Spike Attack 2");
                        image_boss2[66] = Content.Load<Texture2D>("boss2/Teacher Boss Spike Attack 3");
                        image_boss2[67] = Content.Load<Texture2D>("boss2/Teacher Boss Spike Attack 4");
                        image_boss2[68] = Content.Load<Texture2D>("boss2/Teacher Boss Spike Attack 5");
                        image_boss2[69] = Content.Load<Texture2D>("boss2/Teacher Boss Spike Attack 6");
                        image_boss2[70] = Content.Load<Texture2D>("boss2/Teacher Boss Star 1");
                        image_boss2[71] = Content.Load<Texture2D>("boss2/Teacher Boss Star 2");
                        image_boss2[72] = Content.Load<Texture2D>("boss2/Teacher Boss Star 3");
                        image_boss2[73] = Content.Load<Texture2D>("boss2/Teacher Boss Star 4");
                        // The seven star-attack intro frames fill slots 74 to 80, frame n at n +
                        // 73, which closes the stage at slot 80.
                        image_boss2[74] = Content.Load<Texture2D>("boss2/Teacher Boss Star Attack Intro 1");
                        image_boss2[75] = Content.Load<Texture2D>("boss2/Teacher Boss Star Attack Intro 2");
                        image_boss2[76] = Content.Load<Texture2D>("boss2/Teacher Boss Star Attack Intro 3");
                        image_boss2[77] = Content.Load<Texture2D>("boss2/Teacher Boss Star Attack Intro 4");
                        image_boss2[78] = Content.Load<Texture2D>("boss2/Teacher Boss Star Attack Intro 5");
                        image_boss2[79] = Content.Load<Texture2D>("boss2/Teacher Boss Star Attack Intro 6");
                        image_boss2[80] = Content.Load<Texture2D>("boss2/Teacher Boss Star Attack Intro 7");

                    }
                    else if (Load_Counter == 6)
                    {// boss 3
                        // Stage 6 fills image_boss3 slots 0 to 45, so the array needs at least 46
                        // elements. Two "Ball of Blood" frames come first, then the single
                        // car-over intro frame at slot 2.
                        image_boss3[0] = Content.Load<Texture2D>("boss3/Ball of Blood 1");
                        image_boss3[1] = Content.Load<Texture2D>("boss3/Ball of Blood 2");
                        image_boss3[2] = Content.Load<Texture2D>("boss3/Cop Boss Car over Intro");
                        // The five claw-attack frames fill slots 3 to 7 (n + 2), followed by five
                        // fireball frames at 8 to 12 (n + 7).
                        image_boss3[3] = Content.Load<Texture2D>("boss3/Cop Boss Claw Attack 1");
                        image_boss3[4] = Content.Load<Texture2D>("boss3/Cop Boss Claw Attack 2");
                        image_boss3[5] = Content.Load<Texture2D>("boss3/Cop Boss Claw Attack 3");
                        image_boss3[6] = Content.Load<Texture2D>("boss3/Cop Boss Claw Attack 4");
                        image_boss3[7] = Content.Load<Texture2D>("boss3/Cop Boss Claw Attack 5");
                        image_boss3[8] = Content.Load<Texture2D>("boss3/Cop Boss Fireball Attack 1");
                        image_boss3[9] = Content.Load<Texture2D>("boss3/Cop Boss Fireball Attack 2");
                        image_boss3[10] = Content.Load<Texture2D>("boss3/Cop Boss Fireball Attack 3");
                        image_boss3[11] = Content.Load<Texture2D>("boss3/Cop Boss Fireball Attack 4");
                        image_boss3[12] = Content.Load<Texture2D>("boss3/Cop Boss Fireball Attack 5");
                        // The seventeen inside-car intro frames fill slots 13 to 29, frame n at n
                        // + 12, so "Intro 17" lands in 29.
                        image_boss3[13] = Content.Load<Texture2D>("boss3/Cop Boss Inside Car Intro 1");
                        image_boss3[14] = Content.Load<Texture2D>("boss3/Cop Boss Inside Car Intro 2");
                        image_boss3[15] = Content.Load<Texture2D>("boss3/Cop Boss Inside Car Intro 3");
                        image_boss3[16] = Content.Load<Texture2D>("boss3/Cop Boss Inside Car Intro 4");
                        image_boss3[17] = Content.Load<Texture2D>("boss3/Cop Boss Inside Car Intro 5");
                        image_boss3[18] = Content.Load<Texture2D>("boss3/Cop Boss Inside Car Intro 6");
                        image_boss3[19] = Content.Load<Texture2D>("boss3/Cop Boss Inside Car Intro 7");
                        image_boss3[20] = Content.Load<Texture2D>("boss3/Cop Boss Inside Car Intro 8");
                        image_boss3[21] = Content.Load<Texture2D>("boss3/Cop Boss Inside Car Intro 9");
                        image_boss3[22] = Content.Load<Texture2D>("boss3/Cop Boss Inside Car Intro 10");
                        image_boss3[23] = Content.Load<Texture2D>("boss3/Cop Boss Inside Car Intro 11");
                        image_boss3[24] = Content.Load<Texture2D>("boss3/Cop Boss Inside Car Intro 12");
                        image_boss3[25] = Content.Load<Texture2D>("boss3/Cop Boss Inside Car Intro 13");
                        image_boss3[26] = Content.Load<Texture2D>("boss3/Cop Boss Inside Car Intro 14");
                        image_boss3[27] = Content.Load<Texture2D>("boss3/Cop Boss Inside Car Intro 15");
                        image_boss3[28] = Content.Load<Texture2D>("boss3/Cop Boss Inside Car Intro 16");
                        image_boss3[29] = Content.Load<Texture2D>("boss3/Cop Boss Inside Car Intro 17");
                        // The eight baby-birth intro frames fill slots 30 to 37, frame n at n +
                        // 29.
                        image_boss3[30] = Content.Load<Texture2D>("boss3/Cop Boss Intro Baby Birth 1");
                        image_boss3[31] = Content.Load<Texture2D>("boss3/Cop Boss Intro Baby Birth 2");
                        image_boss3[32] = Content.Load<Texture2D>("boss3/Cop Boss Intro Baby Birth 3");
                        image_boss3[33] = Content.Load<Texture2D>("boss3/Cop Boss Intro Baby Birth 4");
                        image_boss3[34] = Content.Load<Texture2D>("boss3/Cop Boss Intro Baby Birth 5");
                        image_boss3[35] = Content.Load<Texture2D>("boss3/Cop Boss Intro Baby Birth 6");
                        image_boss3[36] = Content.Load<Texture2D>("boss3/Cop Boss Intro Baby Birth 7");
                        image_boss3[37] = Content.Load<Texture2D>("boss3/Cop Boss Intro Baby Birth 8");
                        // The mist and shield frames come as a large set and a small set of the
                        // same shape, each with three mist frames then one shield. The large set
                        // takes slots 38 to 41 and the small set takes 42 to 45.
                        image_boss3[38] = Content.Load<Texture2D>("boss3/Cop Boss Large Mist 1");
                        image_boss3[39] = Content.Load<Texture2D>("boss3/Cop Boss Large Mist 2");
                        image_boss3[40] = Content.Load<Texture2D>("boss3/Cop Boss Large Mist 3");
                        image_boss3[41] = Content.Load<Texture2D>("boss3/Cop Boss Large Shield");
                        image_boss3[42] = Content.Load<Texture2D>("boss3/Cop Boss Small Mist 1");
                        image_boss3[43] = Content.Load<Texture2D>("boss3/Cop Boss Small Mist 2");
                        image_boss3[44] = Content.Load<Texture2D>("boss3/Cop Boss Small Mist 3");
                        image_boss3[45] = Content.Load<Texture2D>("boss3/Cop Boss Small Shield");
                    }
                    else if (Load_Counter == 7)
                    {// ghost
                        // Stage 7 fills image_ghost slots 0 to 29, so the array needs at least 30
                        // elements. The seven plain ghost frames take slots 0 to 6, where the slot
                        // is the frame number minus one.
                        image_ghost[0] = Content.Load<Texture2D>("ghost/Ghost 1");
                        image_ghost[1] = Content.Load<Texture2D>("ghost/Ghost 2");
                        image_ghost[2] = Content.Load<Texture2D>("ghost/Ghost 3");
                        image_ghost[3] = Content.Load<Texture2D>("ghost/Ghost 4");
                        image_ghost[4] = Content.Load<Texture2D>("ghost/Ghost 5");
                        image_ghost[5] = Content.Load<Texture2D>("ghost/Ghost 6");
                        image_ghost[6] = Content.Load<Texture2D>("ghost/Ghost 7");
                        // The twenty-two death frames fill slots 7 to 28, frame n at n + 6, so
                        // "Ghost Death 22" lands in 28. The soul frame then takes the last slot,
                        // 29.
                        image_ghost[7] = Content.Load<Texture2D>("ghost/Ghost Death 1");
                        image_ghost[8] = Content.Load<Texture2D>("ghost/Ghost Death 2");
                        image_ghost[9] = Content.Load<Texture2D>("ghost/Ghost Death 3");
                        image_ghost[10] = Content.Load<Texture2D>("ghost/Ghost Death 4");
                        image_ghost[11] = Content.Load<Texture2D>("ghost/Ghost Death 5");
                        image_ghost[12] = Content.Load<Texture2D>("ghost/Ghost Death 6");
                        image_ghost[13] = Content.Load<Texture2D>("ghost/Ghost Death 7");
                        image_ghost[14] = Content.Load<Texture2D>("ghost/Ghost Death 8");
                        image_ghost[15] = Content.Load<Texture2D>("ghost/Ghost Death 9");
                        image_ghost[16] = Content.Load<Texture2D>("ghost/Ghost Death 10");
                        image_ghost[17] = Content.Load<Texture2D>("ghost/Ghost Death 11");
                        image_ghost[18] = Content.Load<Texture2D>("ghost/Ghost Death 12");
                        image_ghost[19] = Content.Load<Texture2D>("ghost/Ghost Death 13");
                        image_ghost[20] = Content.Load<Texture2D>("ghost/Ghost Death 14");
                        image_ghost[21] = Content.Load<Texture2D>("ghost/Ghost Death 15");
                        image_ghost[22] = Content.Load<Texture2D>("ghost/Ghost Death 16");
                        image_ghost[23] = Content.Load<Texture2D>("ghost/Ghost Death 17");
                        image_ghost[24] = Content.Load<Texture2D>("ghost/Ghost Death 18");
                        image_ghost[25] = Content.Load<Texture2D>("ghost/Ghost Death 19");
                        image_ghost[26] = Content.Load<Texture2D>("ghost/Ghost Death 20");
                        image_ghost[27] = Content.Load<Texture2D>("ghost/Ghost Death 21");
                        image_ghost[28] = Content.Load<Texture2D>("ghost/Ghost Death 22");
                        image_ghost[29] = Content.Load<Texture2D>("ghost/Ghost Soul");
                    }
                    else if (Load_Counter == 8)
                    {//boss 4
                        // Stage 8 fills image_skull slots 0 to 126 from the "skull" path, so the
                        // array needs at least 127 elements. These asset names put the frame
                        // number in parentheses, as in "blood attack (1)", and the seven
                        // blood-attack frames take slots 0 to 6.
                        image_skull[0] = Content.Load<Texture2D>("skull/blood attack (1)");
                        image_skull[1] = Content.Load<Texture2D>("skull/blood attack (2)");
                        image_skull[2] = Content.Load<Texture2D>("skull/blood attack (3)");
                        image_skull[3] = Content.Load<Texture2D>("skull/blood attack (4)");
                        image_skull[4] = Content.Load<Texture2D>("skull/blood attack (5)");
                        image_skull[5] = Content.Load<Texture2D>("skull/blood attack (6)");
                        image_skull[6] = Content.Load<Texture2D>("skull/blood attack (7)");
                        // The ten blood-charge frames fill slots 7 to 16, frame n at n + 6. The
                        // single body frame follows at 17.
                        image_skull[7] = Content.Load<Texture2D>("skull/blood charge (1)");
                        image_skull[8] = Content.Load<Texture2D>("skull/blood charge (2)");
                        image_skull[9] = Content.Load<Texture2D>("skull/blood charge (3)");
                        image_skull[10] = Content.Load<Texture2D>("skull/blood charge (4)");
                        image_skull[11] = Content.Load<Texture2D>("skull/blood charge (5)");
                        image_skull[12] = Content.Load<Texture2D>("skull/blood charge (6)");
                        image_skull[13] = Content.Load<Texture2D>("skull/blood charge (7)");
                        image_skull[14] = Content.Load<Texture2D>("skull/blood charge (8)");
                        image_skull[15] = Content.Load<Texture2D>("skull/blood charge (9)");
                        image_skull[16] = Content.Load<Texture2D>("skull/blood charge (10)");
                        image_skull[17] = Content.Load<Texture2D>("skull/body");
                        // The nineteen death frames fill slots 18 to 36, frame n at n + 17, so
                        // "death (19)" lands in 36.
                        image_skull[18] = Content.Load<Texture2D>("skull/death (1)");
                        image_skull[19] = Content.Load<Texture2D>("skull/death (2)");
                        image_skull[20] = Content.Load<Texture2D>("skull/death (3)");
                        image_skull[21] = Content.Load<Texture2D>("skull/death (4)");
                        image_skull[22] = Content.Load<Texture2D>("skull/death (5)");
                        image_skull[23] = Content.Load<Texture2D>("skull/death (6)");
                        image_skull[24] = Content.Load<Texture2D>("skull/death (7)");
                        image_skull[25] = Content.Load<Texture2D>("skull/death (8)");
                        image_skull[26] = Content.Load<Texture2D>("skull/death (9)");
                        image_skull[27] = Content.Load<Texture2D>("skull/death (10)");
                        image_skull[28] = Content.Load<Texture2D>("skull/death (11)");
                        image_skull[29] = Content.Load<Texture2D>("skull/death (12)");
                        image_skull[30] = Content.Load<Texture2D>("skull/death (13)");
                        image_skull[31] = Content.Load<Texture2D>("skull/death (14)");
                        image_skull[32] = Content.Load<Texture2D>("skull/death (15)");
                        image_skull[33] = Content.Load<Texture2D>("skull/death (16)");
                        image_skull[34] = Content.Load<Texture2D>("skull/death (17)");
                        image_skull[35] = Content.Load<Texture2D>("skull/death (18)");
                        image_skull[36] = Content.Load<Texture2D>("skull/death (19)");
                        // The four eye-beam attack frames fill slots 37 to 40 (n + 36), and the
                        // eight eye-beam charge frames fill 41 to 48 (n + 40). As with the blood
                        // frames, each attack set is listed before its charge set.
                        image_skull[37] = Content.Load<Texture2D>("skull/eye beam attack (1)");
                        image_skull[38] = Content.Load<Texture2D>("skull/eye beam attack (2)");
                        image_skull[39] = Content.Load<Texture2D>("skull/eye beam attack (3)");
                        image_skull[40] = Content.Load<Texture2D>("skull/eye beam attack (4)");
                        image_skull[41] = Content.Load<Texture2D>("skull/eye beam charge (1)");
                        image_skull[42] = Content.Load<Texture2D>("skull/eye beam charge (2)");
                        image_skull[43] = Content.Load<Texture2D>("skull/eye beam charge (3)");
                        image_skull[44] = Content.Load<Texture2D>("skull/eye beam charge (4)");
                        image_skull[45] = Content.Load<Texture2D>("skull/eye beam charge (5)");
                        image_skull[46] = Content.Load<Texture2D>("skull/eye beam charge (6)");
                        image_skull[47] = Content.Load<Texture2D>("skull/eye beam charge (7)");
                        image_skull[48] = Content.Load<Texture2D>("skull/eye beam charge (8)");
                        // The eight fire-blast frames fill slots 49 to 56 (n + 48), and the five
                        // fire-charge frames fill 57 to 61 (n + 56).
                        image_skull[49] = Content.Load<Texture2D>("skull/fire blast (1)");
                        image_skull[50] = Content.Load<Texture2D>("skull/fire blast (2)");
                        image_skull[51] = Content.Load<Texture2D>("skull/fire blast (3)");
                        image_skull[52] = Content.Load<Texture2D>("skull/fire blast (4)");
                        image_skull[53] = Content.Load<Texture2D>("skull/fire blast (5)");
                        image_skull[54] = Content.Load<Texture2D>("skull/fire blast (6)");
                        image_skull[55] = Content.Load<Texture2D>("skull/fire blast (7)");
                        image_skull[56] = Content.Load<Texture2D>("skull/fire blast (8)");
                        image_skull[57] = Content.Load<Texture2D>("skull/fire charge (1)");
                        image_skull[58] = Content.Load<Texture2D>("skull/fire charge (2)");
                        image_skull[59] = Content.Load<Texture2D>("skull/fire charge (3)");
                        image_skull[60] = Content.Load<Texture2D>("skull/fire charge (4)");
                        image_skull[61] = Content.Load<Texture2D>("skull/fire charge (5)");
                        // The twenty-five intro-swirl frames fill slots 62 to 86, frame n at n +
                        // 61.
                        image_skull[62] = Content.Load<Texture2D>("skull/intro swirl (1)");
                        image_skull[63] = Content.Load<Texture2D>("skull/intro swirl (2)");
                        image_skull[64] = Content.Load<Texture2D>("skull/intro swirl (3)");
                        image_skull[65] = Content.Load<Texture2D>("skull/intro swirl (4)");
                        image_skull[66] = Content.Load<Texture2D>("skull/intro swirl (5)");
                        image_skull[67] = Content.Load<Texture2D>("skull/intro swirl (6)");
                        image_skull[68] = Content.Load<Texture2D>("skull/intro swirl (7)");
                        image_skull[69] = Content.Load<Texture2D>("skull/intro swirl (8)");
                        image_skull[70] = Content.Load<Texture2D>("skull/intro swirl (9)");
                        image_skull[71] = Content.Load<Texture2D>("skull/intro swirl (10)");
                        image_skull[72] = Content.Load<Texture2D>("skull/intro swirl (11)");
                        image_skull[73] = Content.Load<Texture2D>("skull/intro swirl (12)");
                        image_skull[74] = Content.Load<Texture2D>("skull/intro swirl (13)");
                        image_skull[75] = Content.Load<Texture2D>("skull/intro swirl (14)");
                        image_skull[76] = Content.Load<Texture2D>("skull/intro swirl (15)");
                        image_skull[77] = Content.Load<Texture2D>("skull/intro swirl (16)");
                        image_skull[78] = Content.Load<Texture2D>("skull/intro swirl (17)");
                        image_skull[79] = Content.Load<Texture2D>("skull/intro swirl (18)");
                        image_skull[80] = Content.Load<Texture2D>("skull/intro swirl (19)");
                        image_skull[81] = Content.Load<Texture2D>("skull/intro swirl (20)");
                        image_skull[82] = Content.Load<Texture2D>("skull/intro swirl (21)");
                        image_skull[83] = Content.Load<Texture2D>("skull/intro swirl (22)");
                        image_skull[84] = Content.Load<Texture2D>("skull/intro swirl (23)");
                        image_skull[85] = Content.Load<Texture2D>("skull/intro swirl (24)");
                        image_skull[86] = Content.Load<Texture2D>("skull/intro swirl (25)");
                        // The eight skull-attack frames fill slots 87 to 94 (n + 86). They are
                        // followed at 95 to 97 by three "Skull Boss Body" frames, whose names are
                        // capitalised and put a space before the number instead of parentheses.
                        image_skull[87] = Content.Load<Texture2D>("skull/skull attack (1)");
                        image_skull[88] = Content.Load<Texture2D>("skull/skull attack (2)");
                        image_skull[89] = Content.Load<Texture2D>("skull/skull attack (3)");
                        image_skull[90] = Content.Load<Texture2D>("skull/skull attack (4)");
                        image_skull[91] = Content.Load<Texture2D>("skull/skull attack (5)");
                        image_skull[92] = Content.Load<Texture2D>("skull/skull attack (6)");
                        image_skull[93] = Content.Load<Texture2D>("skull/skull attack (7)");
                        image_skull[94] = Content.Load<Texture2D>("skull/skull attack (8)");
                        image_skull[95] = Content.Load<Texture2D>("skull/Skull Boss Body 1");
                        image_skull[96] = Content.Load<Texture2D>("skull/Skull Boss Body 2");
                        image_skull[97] = Content.Load<Texture2D>("skull/Skull Boss Body 3");
                        // The twenty-nine slime frames fill the end of the array, slots 98 to 126,
                        // frame n at n + 97, so "slime (29)" lands in 126.
                        image_skull[98] = Content.Load<Texture2D>("skull/slime (1)");
                        image_skull[99] = Content.Load<Texture2D>("skull/slime (2)");
                        image_skull[100] = Content.Load<Texture2D>("skull/slime (3)");
                        image_skull[101] = Content.Load<Texture2D>("skull/slime (4)");
                        image_skull[102] = Content.Load<Texture2D>("skull/slime (5)");
                        image_skull[103] = Content.Load<Texture2D>("skull/slime (6)");
                        image_skull[104] = Content.Load<Texture2D>("skull/slime (7)");
                        image_skull[105] = Content.Load<Texture2D>("skull/slime (8)");
                        image_skull[106] = Content.Load<Texture2D>("skull/slime (9)");
                        image_skull[107] = Content.Load<Texture2D>("skull/slime (10)");
                        image_skull[108] = Content.Load<Texture2D>("skull/slime (11)");
                        image_skull[109] = Content.Load<Texture2D>("skull/slime (12)");
                        image_skull[110] = Content.Load<Texture2D>("skull/slime (13)");
                        image_skull[111] = Content.Load<Texture2D>("skull/slime (14)");
                        image_skull[112] = Content.Load<Texture2D>("skull/slime (15)");
                        image_skull[113] = Content.Load<Texture2D>("skull/slime (16)");
                        image_skull[114] = Content.Load<Texture2D>("skull/slime (17)");
                        image_skull[115] = Content.Load<Texture2D>("skull/slime (18)");
                        image_skull[116] = Content.Load<Texture2D>("skull/slime (19)");
                        image_skull[117] = Content.Load<Texture2D>("skull/slime (20)");
                        image_skull[118] = Content.Load<Texture2D>("skull/slime (21)");
                        image_skull[119] = Content.Load<Texture2D>("skull/slime (22)");
                        image_skull[120] = Content.Load<Texture2D>("skull/slime (23)");
                        image_skull[121] = Content.Load<Texture2D>("skull/slime (24)");
                        image_skull[122] = Content.Load<Texture2D>("skull/slime (25)");
                        image_skull[123] = Content.Load<Texture2D>("skull/slime (26)");
                        image_skull[124] = Content.Load<Texture2D>("skull/slime (27)");
                        image_skull[125] = Content.Load<Texture2D>("skull/slime (28)");
                        image_skull[126] = Content.Load<Texture2D>("skull/slime (29)");
                    }
                    else if (Load_Counter == 9)
                    {// others
                        // Stage 9 loads single textures into individual fields rather than array
                        // slots, mostly from the content root; only image_knife and
                        // image_goblin_head use the "xtra" path. These loads don't depend on one
                        // another, so their order here only decides which fields are already set
                        // if one load throws partway through.
                        image_jump_car = Content.Load<Texture2D>("jumpcar");
                        image_help_intro = Content.Load<Texture2D>("help_intro");
                        image_help_heal = Content.Load<Texture2D>("help_heal");
                        image_help_jump = Content.Load<Texture2D>("help_jump");
                        image_help_double = Content.Load<Texture2D>("help_double");
                        image_help_attack = Content.Load<Texture2D>("help_attack");
                        image_help_ghost = Content.Load<Texture2D>("help_ghost");
                        image_help_throw = Content.Load<Texture2D>("help_throw");
                        image_life = Content.Load<Texture2D>("life");
                        image_you_died = Content.Load<Texture2D>("you_died");
                        image_continue = Content.Load<Texture2D>("continue");
                        image_spotlight = Content.Load<Texture2D>("spotlight");
                        image_heal_frame = Content.Load<Texture2D>("heal_frame");
                        image_advisory = Content.Load<Texture2D>("advisory");
                        image_glass = Content.Load<Texture2D>("glass");
                        image_back_t = Content.Load<Texture2D>("back_t");
                        image_blood_throw = Content.Load<Texture2D>("blood_throw");
                        image_knife = Content.Load<Texture2D>("xtra/knife");
                        image_title_name = Content.Load<Texture2D>("title_name");
                        image_drop2 = Content.Load<Texture2D>("drop2");
                        image_drop = Content.Load<Texture2D>("drop");
                        image_back0 = Content.Load<Texture2D>("back0");
                        image_back1 = Content.Load<Texture2D>("back1");
                        // This field name and its asset name differ in form: the asset comes from
                        // "xtra" with a "Head After Dead" name, while the field is named
                        // image_goblin_head.
                        image_goblin_head = Content.Load<Texture2D>("xtra/Demon Goblin Head After Dead");
                        image_title = Content.Load<Texture2D>("title");
                        image_box = Content.Load<Texture2D>("box");
                        image_control_a = Content.Load<Texture2D>("control_a");
                        image_control_b = Content.Load<Texture2D>("control_b");
                        image_control_x = Content.Load<Texture2D>("control_x");
                        image_control_y = Content.Load<Texture2D>("control_y");
                        // The field and asset names differ here: image_control_back is loaded from
                        // the asset "back". That asset is separate from "back0", "back1" and
                        // "back_t", which are loaded into their own fields above.
                        image_control_back = Content.Load<Texture2D>("back");
                        image_menu_pointer = Content.Load<Texture2D>("menu_pointer");
  
                        // These three fields load assets named with an "sdg_" prefix rather than
                        // the fields' own prefix. The asset string alone decides what is loaded.
                        image_mirovia_bar = Content.Load<Texture2D>("sdg_bar");
                        image_mirovia_coin = Content.Load<Texture2D>("sdg_coin");
                        image_mirovia_logo = Content.Load<Texture2D>("sdg_logo");


                         // car jump in part
                        for (int i = 0; i < image_jump_arm.Length; i++)
                        {
                            // The count comes from image_jump_arm.Length, so the array must be
                            // allocated before this stage, and its length sets how many assets are
                            // requested. Names are built with no space and count from 1: for a
                            // length of 3, the loop asks for "jumparm1", "jumparm2" and "jumparm3"
                            // and stores them in slots 0 to 2. A zero-length array loads nothing.
                            image_jump_arm[i] = Content.Load<Texture2D>("jumparm" + (i + 1).ToString());
                        }
                        for (int i = 0; i < image_jump_head.Length; i++)
                        {
                            // The head frames use the same scheme: slot i receives "jumphead"
                            // followed by i + 1. The content must therefore contain every number
                            // from 1 up to image_jump_head.Length.
                            image_jump_head[i] = Content.Load<Texture2D>("jumphead" + (i + 1).ToString());
                        }
                    }// pictures
                    else if (Load_Counter == 10)
                    {// goblin gun fire effect
                        // Stage 10 sizes both loops by the arrays' own lengths. Slot i gets
                        // "xtra/Demon Goblin Fireball " followed by i + 1, with a space before the
                        // number, so slot 0 reads "Demon Goblin Fireball 1".
                        for (int i = 0; i < image_goblin_ball.Length; i++)
                        {
                            image_goblin_ball[i] = Content.Load<Texture2D>("xtra/Demon Goblin Fireball " + (i + 1).ToString());
                        }
                        for (int i = 0; i < image_goblin_breath.Length; i++)
                        {
                            // The breath effect uses the "Shooting" asset series with the same
                            // numbering: a length of 4 requests "Shooting 1" through "Shooting 4".
                            image_goblin_breath[i] = Content.Load<Texture2D>("xtra/Demon Goblin Shooting " + (i + 1).ToString());
                        }
                    }
                    else if (Load_Counter == 11)
                    {
                        // Stage 11 loads four effect series from "xtra". Each series is counted by
                        // its own array's length and numbered from 1 after a space, so slot 2 of
                        // image_head_eye holds "Demon Head Eye Effect 3".
                        for (int i = 0; i < image_head_eye.Length; i++)
                        {
                            image_head_eye[i] = Content.Load<Texture2D>("xtra/Demon Head Eye Effect " + (i + 1).ToString());
                        }
                        for (int i = 0; i < image_head_jump.Length; i++)
                        {
                            // The jump, star body and star effects follow the same rule. Each
                            // array's length must not exceed the number of frames in content, or
                            // Content.Load throws on the first missing number.
                            image_head_jump[i] = Content.Load<Texture2D>("xtra/Demon Head Jump Effect " + (i + 1).ToString());
                        }
                        for (int i = 0; i < image_head_body.Length; i++)
                        {
                            image_head_body[i] = Content.Load<Texture2D>("xtra/Demon Head Star Body Effect " + (i + 1).ToString());
                        }
                        for (int i = 0; i < image_head_star.Length; i++)
                        {
                            image_head_star[i] = Content.Load<Texture2D>("xtra/Demon Head Star Effect " + (i + 1).ToString());
                        }
                    }
                    else if (Load_Counter == 12)
                    {
                        // Stage 12 uses parenthesised numbers like the skull frames: slot i gets
                        // "blood/blood (" + (i + 1) + ")". Slot 0 reads "blood/blood (1)" and slot
                        // 9 reads "blood/blood (10)".
                        for (int i = 0; i < image_blood.Length; i++)
                        {
                            image_blood[i] = Content.Load<Texture2D>("blood/blood (" + (i + 1).ToString() + ")");
                        }

 
                        for (int i = 0; i < image_pics.Length; i++)
                        {
                            // The "pics/p (n)" series follows the same pattern: an image_pics of
                            // length 5 requests "pics/p (1)" through "pics/p (5)".
                            image_pics[i] = Content.Load<Texture2D>("pics/p (" + (i + 1).ToString() + ")");
                        }

                        // The ending pictures, "end/end (1)" up to image_end.Length.
                        for (int i = 0; i < image_end.Length; i++)
                        {
                            // This is the last loop of the last stage. Once it finishes, the
                            // counter step below reaches 13 and triggers start-up on this same
                            // call.
                            image_end[i] = Content.Load<Texture2D>("end/end (" + (i + 1).ToString() + ")");
                        }

                    }
                    // The counter advance and delay reset run only after a stage returns normally,
                    // so the next stage waits the full ten counting calls. If a Content.Load in
                    // the stage throws, neither step runs and Load_Delay stays at 10. A later call
                    // then repeats the same stage from its first line, and any assets fetched
                    // before the failure come back from the content manager's cache instead of
                    // being read again.
                    Load_Counter++; Load_Delay = 0;
                    // Only the call that moves the counter from 12 to 13 enters this block, so
                    // start-up runs once per pass through the stages. Any further calls would push
                    // the counter past 13 without matching a stage or this test.
                    if (Load_Counter == 13)
                    {
                        // Init_Game is called only after every stage has filled its fields, so any
                        // use it makes of the loaded textures finds them assigned.
                        Init_Game();//after all loaded
                        // FadeTo receives state.Splash on the same call, right after Init_Game
                        // returns. It is therefore reached only once all thirteen stages and
                        // Init_Game have completed.
                        FadeTo(state.Splash);
                    }
                }// load delay
            }// load wait
        }// load func
    }//main class
}//main namespace
