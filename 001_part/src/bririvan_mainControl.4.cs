/*
 * Works on a grid of five wheels, each held as five symbol objects in symbolList0–4, of which
 * positions 0–2 take part in wins. addCombosPosFirstThreeWheels, addCombosPos3Wheel and
 * addCombosPos4Wheel turn one pattern number into one row per wheel: each sets that row's entry in
 * the shared ComboSymbolsPosWheel0–4 flag arrays and pushes the number onto that symbol's
 * patternNum list. getAnimationsInReels012 reads those lists to animate one pattern's symbols.
 * resetPosFirstThreeWheels and resetSymbolPatternNums clear the flags and lists.
 * twistAndSlideAllSymbolinAllWheels takes one wheel's flags and picks a slide offset, a reorder
 * and per-slot twist amounts. winCalculator reads payouts from winTable, and endWinMode returns
 * the machine to normal play and may schedule the next round.
 */
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class bririvan_mainControl : MonoBehaviour
{
    /// <summary>
    /// For one wheel, raises each flagged symbol among positions 0–2, then calls
    /// swapSymbolsAfterCombo and twistSymbolsByAmount with arguments fixed per case. A flag counts
    /// only when it equals 1. An amountCombos other than 1, 2 or 3, or a two-combo call whose flags
    /// match none of the pairs, changes nothing. Only the first three transforms are ever slid.
    /// </summary>
    public virtual void twistAndSlideAllSymbolinAllWheels(int wheel, int amountCombos, int comboSymbolPos0Wheel, int comboSymbolPos1Wheel, int comboSymbolPos2Wheel, Transform symbollist0, Transform symbollist1, Transform symbollist2, Transform symbollist3, Transform symbollist4)
    {
        // The pairs are tested in the order 0&1, 0&2, 1&2, so if all three flags are set with
        // amountCombos 2, only the first branch runs.
        if (amountCombos == 2)
        {
            if (comboSymbolPos0Wheel == 1 && comboSymbolPos1Wheel == 1)
            {
                // Each offset is 680 minus 136 for every unflagged position with a lower index.
                // Here nothing above position 0 or 1 is unflagged, so both rise 680.
                float symbollist0Y = symbollist0.localPosition.y + 680;
                Vector3 localPos = symbollist0.localPosition;
                localPos.y = symbollist0Y;
                symbollist0.localPosition = localPos;

                float symbollist1Y = symbollist1.localPosition.y + 680;
                Vector3 localPos2 = symbollist1.localPosition;
                localPos2.y = symbollist1Y;
                symbollist1.localPosition = localPos2;

                // The swap indices are always a permutation of 0–4. The flagged positions get the
                // highest indices (3 and 4 here), the unflagged positions get the rest in
                // ascending order, and the last argument repeats the combo count.
                swapSymbolsAfterCombo(wheel, 3, 4, 0, 1, 2, 2);

                // The twist reads the wheel's symbolList field again rather than the transforms
                // passed in, so it sees whatever order the swap left. A wheel outside 0–4 skips
                // the twist, but the slide and swap above have already run.
                if (wheel == 0)
                {
                    // With positions 0 and 1 flagged, every slot twists by 2.
                    twistSymbolsByAmount(2, 2, 2, 2, 2, symbolList0[0].transform, symbolList0[1].transform, symbolList0[2].transform, symbolList0[3].transform, symbolList0[4].transform);
                }
                else if (wheel == 1)
                {
                    twistSymbolsByAmount(2, 2, 2, 2, 2, symbolList1[0].transform, symbolList1[1].transform, symbolList1[2].transform, symbolList1[3].transform, symbolList1[4].transform);
                }
                else if (wheel == 2)
                {
                    twistSymbolsByAmount(2, 2, 2, 2, 2, symbolList2[0].transform, symbolList2[1].transform, symbolList2[2].transform, symbolList2[3].transform, symbolList2[4].transform);
                }
                else if (wheel == 3)
                {
                    twistSymbolsByAmount(2, 2, 2, 2, 2, symbolList3[0].transform, symbolList3[1].transform, symbolList3[2].transform, symbolList3[3].transform, symbolList3[4].transform);
                }
                else if (wheel == 4)
                {
                    twistSymbolsByAmount(2, 2, 2, 2, 2, symbolList4[0].transform, symbolList4[1].transform, symbolList4[2].transform, symbolList4[3].transform, symbolList4[4].transform);
                }
            }
            else if (comboSymbolPos0Wheel == 1 && comboSymbolPos2Wheel == 1)
            {
                // Position 2 rises 544 rather than 680 because position 1 above it is unflagged:
                // 680 − 136 = 544.
                float symbollist0Y2 = symbollist0.localPosition.y + 680;
                Vector3 localPos3 = symbollist0.localPosition;
                localPos3.y = symbollist0Y2;
                symbollist0.localPosition = localPos3;

                float symbollist2Y = symbollist2.localPosition.y + 544;
                Vector3 localPos4 = symbollist2.localPosition;
                localPos4.y = symbollist2Y;
                symbollist2.localPosition = localPos4;

                // Flagged positions 0 and 2 receive indices 3 and 4, and positions 1, 3 and 4 get
                // 0, 1 and 2.
                swapSymbolsAfterCombo(wheel, 3, 0, 4, 1, 2, 2);

                if (wheel == 0)
                {
                    // Slot 0 twists by 1 and the other four by 2.
                    twistSymbolsByAmount(1, 2, 2, 2, 2, symbolList0[0].transform, symbolList0[1].transform, symbolList0[2].transform, symbolList0[3].transform, symbolList0[4].transform);
                }
                else if (wheel == 1)
                {
                    twistSymbolsByAmount(1, 2, 2, 2, 2, symbolList1[0].transform, symbolList1[1].transform, symbolList1[2].transform, symbolList1[3].transform, symbolList1[4].transform);
                }
                else if (wheel == 2)
                {
                    twistSymbolsByAmount(1, 2, 2, 2, 2, symbolList2[0].transform, symbolList2[1].transform, symbolList2[2].transform, symbolList2[3].transform, symbolList2[4].transform);
                }
                else if (wheel == 3)
                {
                    twistSymbolsByAmount(1, 2, 2, 2, 2, symbolList3[0].transform, symbolList3[1].transform, symbolList3[2].transform, symbolList3[3].transform, symbolList3[4].transform);
                }
                else if (wheel == 4)
                {
                    twistSymbolsByAmount(1, 2, 2, 2, 2, symbolList4[0].transform, symbolList4[1].transform, symbolList4[2].transform, symbolList4[3].transform, symbolList4[4].transform);
                }
            }
            else if (comboSymbolPos1Wheel == 1 && comboSymbolPos2Wheel == 1)
            {
                // Both flagged symbols rise 544, since each has the unflagged position 0 above it.
                float symbollist1Y2 = symbollist1.localPosition.y + 544;
                Vector3 localPos5 = symbollist1.localPosition;
                localPos5.y = symbollist1Y2;
                symbollist1.localPosition = localPos5;

                float symbollist2Y2 = symbollist2.localPosition.y + 544;
                Vector3 localPos6 = symbollist2.localPosition;
                localPos6.y = symbollist2Y2;
                symbollist2.localPosition = localPos6;

                // Positions 1 and 2 get 3 and 4; position 0 keeps index 0.
                swapSymbolsAfterCombo(wheel, 0, 3, 4, 1, 2, 2);

                if (wheel == 0)
                {
                    // Slot 0 is not twisted; slots 1–4 move by 2.
                    twistSymbolsByAmount(0, 2, 2, 2, 2, symbolList0[0].transform, symbolList0[1].transform, symbolList0[2].transform, symbolList0[3].transform, symbolList0[4].transform);
                }
                else if (wheel == 1)
                {
                    twistSymbolsByAmount(0, 2, 2, 2, 2, symbolList1[0].transform, symbolList1[1].transform, symbolList1[2].transform, symbolList1[3].transform, symbolList1[4].transform);
                }
                else if (wheel == 2)
                {
                    twistSymbolsByAmount(0, 2, 2, 2, 2, symbolList2[0].transform, symbolList2[1].transform, symbolList2[2].transform, symbolList2[3].transform, symbolList2[4].transform);
                }
                else if (wheel == 3)
                {
                    twistSymbolsByAmount(0, 2, 2, 2, 2, symbolList3[0].transform, symbolList3[1].transform, symbolList3[2].transform, symbolList3[3].transform, symbolList3[4].transform);
                }
                else if (wheel == 4)
                {
                    twistSymbolsByAmount(0, 2, 2, 2, 2, symbolList4[0].transform, symbolList4[1].transform, symbolList4[2].transform, symbolList4[3].transform, symbolList4[4].transform);
                }
            }
        }
        else if (amountCombos == 1)
        {
            // The flags are tested in the order 0, 1, 2, and the first one set decides the case.
            if (comboSymbolPos0Wheel == 1)
            {
                // Position 0 has nothing above it, so the full 680 applies.
                float symbollist0Y3 = symbollist0.localPosition.y + 680;
                Vector3 localPos7 = symbollist0.localPosition;
                localPos7.y = symbollist0Y3;
                symbollist0.localPosition = localPos7;

                // Position 0 gets index 4 and the others shift to 0–3.
                swapSymbolsAfterCombo(wheel, 4, 0, 1, 2, 3, 1);

                if (wheel == 0)
                {
                    // Every slot twists by 1.
                    twistSymbolsByAmount(1, 1, 1, 1, 1, symbolList0[0].transform, symbolList0[1].transform, symbolList0[2].transform, symbolList0[3].transform, symbolList0[4].transform);
                }
                else if (wheel == 1)
                {
                    twistSymbolsByAmount(1, 1, 1, 1, 1, symbolList1[0].transform, symbolList1[1].transform, symbolList1[2].transform, symbolList1[3].transform, symbolList1[4].transform);
                }
                else if (wheel == 2)
                {
                    twistSymbolsByAmount(1, 1, 1, 1, 1, symbolList2[0].transform, symbolList2[1].transform, symbolList2[2].transform, symbolList2[3].transform, symbolList2[4].transform);
                }
                else if (wheel == 3)
                {
                    twistSymbolsByAmount(1, 1, 1, 1, 1, symbolList3[0].transform, symbolList3[1].transform, symbolList3[2].transform, symbolList3[3].transform, symbolList3[4].transform);
                }
                else if (wheel == 4)
                {
                    twistSymbolsByAmount(1, 1, 1, 1, 1, symbolList4[0].transform, symbolList4[1].transform, symbolList4[2].transform, symbolList4[3].transform, symbolList4[4].transform);
                }
            }
            else if (comboSymbolPos1Wheel == 1)
            {
                // One unflagged position above, so 680 − 136 = 544.
                float symbollist1Y3 = symbollist1.localPosition.y + 544;
                Vector3 localPos8 = symbollist1.localPosition;
                localPos8.y = symbollist1Y3;
                symbollist1.localPosition = localPos8;

                // Position 1 gets index 4; position 0 keeps 0.
                swapSymbolsAfterCombo(wheel, 0, 4, 1, 2, 3, 1);

                if (wheel == 0)
                {
                    // Slot 0 stays where it is; slots 1–4 move by 1.
                    twistSymbolsByAmount(0, 1, 1, 1, 1, symbolList0[0].transform, symbolList0[1].transform, symbolList0[2].transform, symbolList0[3].transform, symbolList0[4].transform);
                }
                else if (wheel == 1)
                {
                    twistSymbolsByAmount(0, 1, 1, 1, 1, symbolList1[0].transform, symbolList1[1].transform, symbolList1[2].transform, symbolList1[3].transform, symbolList1[4].transform);
                }
                else if (wheel == 2)
                {
                    twistSymbolsByAmount(0, 1, 1, 1, 1, symbolList2[0].transform, symbolList2[1].transform, symbolList2[2].transform, symbolList2[3].transform, symbolList2[4].transform);
                }
                else if (wheel == 3)
                {
                    twistSymbolsByAmount(0, 1, 1, 1, 1, symbolList3[0].transform, symbolList3[1].transform, symbolList3[2].transform, symbolList3[3].transform, symbolList3[4].transform);
                }
                else if (wheel == 4)
                {
                    twistSymbolsByAmount(0, 1, 1, 1, 1, symbolList4[0].transform, symbolList4[1].transform, symbolList4[2].transform, symbolList4[3].transform, symbolList4[4].transform);
                }
            }
            else if (comboSymbolPos2Wheel == 1)
            {
                // Two unflagged positions above, so 680 − 2 × 136 = 408.
                float symbollist2Y3 = symbollist2.localPosition.y + 408;
                Vector3 localPos9 = symbollist2.localPosition;
                localPos9.y = symbollist2Y3;
                symbollist2.localPosition = localPos9;

                // Position 2 gets index 4; positions 0 and 1 keep 0 and 1.
                swapSymbolsAfterCombo(wheel, 0, 1, 4, 2, 3, 1);

                if (wheel == 0)
                {
                    // Slots 0 and 1 stay; slots 2–4 move by 1.
                    twistSymbolsByAmount(0, 0, 1, 1, 1, symbolList0[0].transform, symbolList0[1].transform, symbolList0[2].transform, symbolList0[3].transform, symbolList0[4].transform);
                }
                else if (wheel == 1)
                {
                    twistSymbolsByAmount(0, 0, 1, 1, 1, symbolList1[0].transform, symbolList1[1].transform, symbolList1[2].transform, symbolList1[3].transform, symbolList1[4].transform);
                }
                else if (wheel == 2)
                {
                    twistSymbolsByAmount(0, 0, 1, 1, 1, symbolList2[0].transform, symbolList2[1].transform, symbolList2[2].transform, symbolList2[3].transform, symbolList2[4].transform);
                }
                else if (wheel == 3)
                {
                    twistSymbolsByAmount(0, 0, 1, 1, 1, symbolList3[0].transform, symbolList3[1].transform, symbolList3[2].transform, symbolList3[3].transform, symbolList3[4].transform);
                }
                else if (wheel == 4)
                {
                    twistSymbolsByAmount(0, 0, 1, 1, 1, symbolList4[0].transform, symbolList4[1].transform, symbolList4[2].transform, symbolList4[3].transform, symbolList4[4].transform);
                }
            }
        }
        else if (amountCombos == 3)
        {
            // With three combos the flags are not read: positions 0–2 all rise 680, since none has
            // an unflagged position above it.
            float symbollist0Y4 = symbollist0.localPosition.y + 680;
            Vector3 localPos10 = symbollist0.localPosition;
            localPos10.y = symbollist0Y4;
            symbollist0.localPosition = localPos10;

            float symbollist1Y4 = symbollist1.localPosition.y + 680;
            Vector3 localPos11 = symbollist1.localPosition;
            localPos11.y = symbollist1Y4;
            symbollist1.localPosition = localPos11;

            float symbollist2Y4 = symbollist2.localPosition.y + 680;
            Vector3 localPos12 = symbollist2.localPosition;
            localPos12.y = symbollist2Y4;
            symbollist2.localPosition = localPos12;

            // Positions 0–2 get indices 2, 3 and 4, and positions 3 and 4 get 0 and 1.
            swapSymbolsAfterCombo(wheel, 2, 3, 4, 0, 1, 3);

            if (wheel == 0)
            {
                // Every slot twists by 3.
                twistSymbolsByAmount(3, 3, 3, 3, 3, symbolList0[0].transform, symbolList0[1].transform, symbolList0[2].transform, symbolList0[3].transform, symbolList0[4].transform);
            }
            else if (wheel == 1)
            {
                twistSymbolsByAmount(3, 3, 3, 3, 3, symbolList1[0].transform, symbolList1[1].transform, symbolList1[2].transform, symbolList1[3].transform, symbolList1[4].transform);
            }
            else if (wheel == 2)
            {
                twistSymbolsByAmount(3, 3, 3, 3, 3, symbolList2[0].transform, symbolList2[1].transform, symbolList2[2].transform, symbolList2[3].transform, symbolList2[4].transform);
            }
            else if (wheel == 3)
            {
                twistSymbolsByAmount(3, 3, 3, 3, 3, symbolList3[0].transform, symbolList3[1].transform, symbolList3[2].transform, symbolList3[3].transform, symbolList3[4].transform);
            }
            else if (wheel == 4)
            {
                twistSymbolsByAmount(3, 3, 3, 3, 3, symbolList4[0].transform, symbolList4[1].transform, symbolList4[2].transform, symbolList4[3].transform, symbolList4[4].transform);
            }
        }
    }

    /// <summary>
    /// Sets entries 0–2 back to 0 in the combo flag arrays of all five wheels.
    /// </summary>
    public virtual void resetPosFirstThreeWheels()
    {
        for (int i = 0; i < 3; i++)
        {
            ComboSymbolsPosWheel0[i] = 0;
            ComboSymbolsPosWheel1[i] = 0;
            ComboSymbolsPosWheel2[i] = 0;
            ComboSymbolsPosWheel3[i] = 0;
            ComboSymbolsPosWheel4[i] = 0;
        }
    }

    /// <summary>
    /// Marks the wheel-3 symbol that lies on the given pattern. The numbers 1–10 each map to
    /// exactly one of rows 0–2, and any other value marks nothing. The flag is a plain 1, so a
    /// symbol on several patterns stays at 1. Its patternNum list, however, gains one entry per
    /// call, including repeats if the same pattern is added twice.
    /// </summary>
    public virtual void addCombosPos3Wheel(int pattern)
    {
        // On wheel 3, row 0 belongs to patterns 3, 6 and 9, row 1 to 1, 4, 5 and 10, and row 2 to
        // 2, 7 and 8.
        if (pattern == 3 || pattern == 6 || pattern == 9)
        {
            ComboSymbolsPosWheel3[0] = 1;
            bririvan_spriteScript sprScript30 = symbolList3[0].GetComponent<bririvan_spriteScript>();
            // In every branch the pushed value equals pattern.
            if (pattern == 3) sprScript30.patternNum.Push(3);
            if (pattern == 6) sprScript30.patternNum.Push(6);
            if (pattern == 9) sprScript30.patternNum.Push(9);
            sprScript30.willAnimate = true;
        }

        if (pattern == 1 || pattern == 4 || pattern == 5 || pattern == 10)
        {
            ComboSymbolsPosWheel3[1] = 1;
            bririvan_spriteScript sprScript31 = symbolList3[1].GetComponent<bririvan_spriteScript>();
            if (pattern == 1) sprScript31.patternNum.Push(1);
            if (pattern == 4) sprScript31.patternNum.Push(4);
            if (pattern == 5) sprScript31.patternNum.Push(5);
            if (pattern == 10) sprScript31.patternNum.Push(10);
            sprScript31.willAnimate = true;
        }

        if (pattern == 2 || pattern == 7 || pattern == 8)
        {
            ComboSymbolsPosWheel3[2] = 1;
            bririvan_spriteScript sprScript32 = symbolList3[2].GetComponent<bririvan_spriteScript>();
            if (pattern == 2) sprScript32.patternNum.Push(2);
            if (pattern == 7) sprScript32.patternNum.Push(7);
            if (pattern == 8) sprScript32.patternNum.Push(8);
            sprScript32.willAnimate = true;
        }
    }

    /// <summary>
    /// Same scheme for wheel 4: patterns 3, 5 and 6 use row 0, patterns 1, 8 and 9 use row 1, and
    /// patterns 2, 4, 7 and 10 use row 2. Values outside 1–10 mark nothing.
    /// </summary>
    public virtual void addCombosPos4Wheel(int pattern)
    {
        if (pattern == 3 || pattern == 5 || pattern == 6)
        {
            ComboSymbolsPosWheel4[0] = 1;
            bririvan_spriteScript sprScript40 = symbolList4[0].GetComponent<bririvan_spriteScript>();
            if (pattern == 3) sprScript40.patternNum.Push(3);
            if (pattern == 5) sprScript40.patternNum.Push(5);
            if (pattern == 6) sprScript40.patternNum.Push(6);
            sprScript40.willAnimate = true;
        }

        if (pattern == 1 || pattern == 8 || pattern == 9)
        {
            ComboSymbolsPosWheel4[1] = 1;
            bririvan_spriteScript sprScript41 = symbolList4[1].GetComponent<bririvan_spriteScript>();
            if (pattern == 1) sprScript41.patternNum.Push(1);
            if (pattern == 8) sprScript41.patternNum.Push(8);
            if (pattern == 9) sprScript41.patternNum.Push(9);
            sprScript41.willAnimate = true;
        }

        if (pattern == 2 || pattern == 4 || pattern == 7 || pattern == 10)
        {
            ComboSymbolsPosWheel4[2] = 1;
            bririvan_spriteScript sprScript42 = symbolList4[2].GetComponent<bririvan_spriteScript>();
            if (pattern == 2) sprScript42.patternNum.Push(2);
            if (pattern == 4) sprScript42.patternNum.Push(4);
            if (pattern == 7) sprScript42.patternNum.Push(7);
            if (pattern == 10) sprScript42.patternNum.Push(10);
            sprScript42.willAnimate = true;
        }
    }

    /// <summary>
    /// Marks one row on each of wheels 0–2 for the given pattern, and every number 1–10 hits
    /// exactly one row per wheel. Together with the wheel-3 and wheel-4 methods, a pattern fixes a
    /// row on all five wheels. For example, pattern 4 picks rows 2, 1, 0, 1, 2 across wheels 0–4,
    /// pattern 1 is row 1 on all five, pattern 2 is row 2 and pattern 3 is row 0.
    /// </summary>
    public virtual void addCombosPosFirstThreeWheels(int pattern)
    {
        if (pattern == 3 || pattern == 5 || pattern == 7)
        {
            ComboSymbolsPosWheel0[0] = 1;
            bririvan_spriteScript sprScript00 = symbolList0[0].GetComponent<bririvan_spriteScript>();
            if (pattern == 3) sprScript00.patternNum.Push(3);
            if (pattern == 5) sprScript00.patternNum.Push(5);
            if (pattern == 7) sprScript00.patternNum.Push(7);
            sprScript00.willAnimate = true;
        }

        if (pattern == 1 || pattern == 8 || pattern == 9)
        {
            ComboSymbolsPosWheel0[1] = 1;
            bririvan_spriteScript sprScript01 = symbolList0[1].GetComponent<bririvan_spriteScript>();
            // Setting willAnimate before or after the push has the same result.
            sprScript01.willAnimate = true;
            if (pattern == 1) sprScript01.patternNum.Push(1);
            if (pattern == 8) sprScript01.patternNum.Push(8);
            if (pattern == 9) sprScript01.patternNum.Push(9);
        }

        if (pattern == 2 || pattern == 4 || pattern == 6 || pattern == 10)
        {
            ComboSymbolsPosWheel0[2] = 1;
            bririvan_spriteScript sprScript02 = symbolList0[2].GetComponent<bririvan_spriteScript>();
            sprScript02.willAnimate = true;
            if (pattern == 2) sprScript02.patternNum.Push(2);
            if (pattern == 4) sprScript02.patternNum.Push(4);
            if (pattern == 6) sprScript02.patternNum.Push(6);
            if (pattern == 10) sprScript02.patternNum.Push(10);
        }

        // Wheel 1: row 0 for patterns 3, 7 and 9, row 1 for 1, 4, 5 and 10, row 2 for 2, 6 and 8.
        if (pattern == 3 || pattern == 7 || pattern == 9)
        {
            ComboSymbolsPosWheel1[0] = 1;
            bririvan_spriteScript sprScript10 = symbolList1[0].GetComponent<bririvan_spriteScript>();
            sprScript10.willAnimate = true;
            if (pattern == 3) sprScript10.patternNum.Push(3);
            if (pattern == 7) sprScript10.patternNum.Push(7);
            if (pattern == 9) sprScript10.patternNum.Push(9);
        }

        if (pattern == 1 || pattern == 4 || pattern == 5 || pattern == 10)
        {
            ComboSymbolsPosWheel1[1] = 1;
            bririvan_spriteScript sprScript11 = symbolList1[1].GetComponent<bririvan_spriteScript>();
            sprScript11.willAnimate = true;
            if (pattern == 1) sprScript11.patternNum.Push(1);
            if (pattern == 4) sprScript11.patternNum.Push(4);
            if (pattern == 5) sprScript11.patternNum.Push(5);
            if (pattern == 10) sprScript11.patternNum.Push(10);
        }

        if (pattern == 2 || pattern == 6 || pattern == 8)
        {
            ComboSymbolsPosWheel1[2] = 1;
            bririvan_spriteScript sprScript12 = symbolList1[2].GetComponent<bririvan_spriteScript>();
            sprScript12.willAnimate = true;
            if (pattern == 2) sprScript12.patternNum.Push(2);
            if (pattern == 6) sprScript12.patternNum.Push(6);
            if (pattern == 8) sprScript12.patternNum.Push(8);
        }

        // Wheel 2: row 0 for patterns 3, 4 and 9, row 1 for 1, 6, 7 and 10, row 2 for 2, 5 and 8.
        if (pattern == 3 || pattern == 4 || pattern == 9)
        {
            ComboSymbolsPosWheel2[0] = 1;
            bririvan_spriteScript sprScript20 = symbolList2[0].GetComponent<bririvan_spriteScript>();
            sprScript20.willAnimate = true;
            if (pattern == 3) sprScript20.patternNum.Push(3);
            if (pattern == 4) sprScript20.patternNum.Push(4);
            if (pattern == 9) sprScript20.patternNum.Push(9);
        }

        if (pattern == 1 || pattern == 6 || pattern == 7 || pattern == 10)
        {
            ComboSymbolsPosWheel2[1] = 1;
            bririvan_spriteScript sprScript21 = symbolList2[1].GetComponent<bririvan_spriteScript>();
            sprScript21.willAnimate = true;
            if (pattern == 1) sprScript21.patternNum.Push(1);
            if (pattern == 6) sprScript21.patternNum.Push(6);
            if (pattern == 7) sprScript21.patternNum.Push(7);
            if (pattern == 10) sprScript21.patternNum.Push(10);
        }

        if (pattern == 2 || pattern == 5 || pattern == 8)
        {
            ComboSymbolsPosWheel2[2] = 1;
            bririvan_spriteScript sprScript22 = symbolList2[2].GetComponent<bririvan_spriteScript>();
            sprScript22.willAnimate = true;
            if (pattern == 2) sprScript22.patternNum.Push(2);
            if (pattern == 5) sprScript22.patternNum.Push(5);
            if (pattern == 8) sprScript22.patternNum.Push(8);
        }
    }

    /// <summary>
    /// Polls every frame until no symbol on any reel has a playing UISpriteAnimationBRIRIVAN. Symbols
    /// without that component are ignored. If any animation never stops, this never returns.
    /// </summary>
    IEnumerator WaitForSymbolAnims()
    {
        bool isAnimating = true;
        while (isAnimating)
        {
            // Yielding before the first check means at least one frame passes even when nothing is
            // playing.
            yield return null;

            // Cleared on every pass; any symbol still playing sets it again, so the loop ends only
            // on a frame where all five wheels are idle.
            isAnimating = false;
            for (int i = 0; i < symbolList0.Length; i++)
            {
                // Looks the component up by type name. The as-cast yields null when the symbol has
                // none, and the null test skips it.
                var spriteAnim1 = symbolList0[i].GetComponent("UISpriteAnimationBRIRIVAN") as UISpriteAnimationBRIRIVAN;
                if (spriteAnim1 != null && spriteAnim1.mPlay) isAnimating = true;
            }
            for (int i = 0; i < symbolList1.Length; i++)
            {
                var spriteAnim2 = symbolList1[i].GetComponent("UISpriteAnimationBRIRIVAN") as UISpriteAnimationBRIRIVAN;
                if (spriteAnim2 != null && spriteAnim2.mPlay) isAnimating = true;
            }
            for (int i = 0; i < symbolList2.Length; i++)
            {
                var spriteAnim3 = symbolList2[i].GetComponent("UISpriteAnimationBRIRIVAN") as UISpriteAnimationBRIRIVAN;
                if (spriteAnim3 != null && spriteAnim3.mPlay) isAnimating = true;
            }
            for (int i = 0; i < symbolList3.Length; i++)
            {
                var spriteAnim4 = symbolList3[i].GetComponent("UISpriteAnimationBRIRIVAN") as UISpriteAnimationBRIRIVAN;
                if (spriteAnim4 != null && spriteAnim4.mPlay) isAnimating = true;
            }
            for (int i = 0; i < symbolList4.Length; i++)
            {
                var spriteAnim5 = symbolList4[i].GetComponent("UISpriteAnimationBRIRIVAN") as UISpriteAnimationBRIRIVAN;
                if (spriteAnim5 != null && spriteAnim5.mPlay) isAnimating = true;
            }
        }
    }

    /// <summary>
    /// Runs one win check of the cascade: the generator s in bririvan_mainControl.8.cs.
    /// </summary>
    public virtual IEnumerator checkWinPatterns()
    {
        // Each call wraps a new s around this controller, so every enumerator starts its own pass.
        // Nothing runs until it is iterated, for example through StartCoroutine.
        return new s(this).GetEnumerator();
    }

    public virtual void showBannerAdd()
    {
        // show receives the amount as it is at this call. Zeroing it afterwards does not change
        // the banner and restarts the count from 0.
        StartCoroutine(bannerScript.show("add", freeGameDisplayAmount));
        freeGameDisplayAmount = 0;
    }

    public virtual void showBannerStart()
    {
        // Same hand-off as showBannerAdd, with the "start" banner.
        StartCoroutine(bannerScript.show("start", freeGameDisplayAmount));
        freeGameDisplayAmount = 0;
    }

    /// <summary>
    /// Leaves win mode. It sets the normal game mode, waits for the points display, then schedules
    /// the music stop and possibly the next round.
    /// </summary>
    public virtual IEnumerator endWinMode()
    {
        BririvanDebugScript.Log("endWinMode");
        // behind the paytable the win waits: Reels goes back to the win mode
        if (gameMode == "paytable")
            yield break;
        fadeBGM(0);
        attract("normal");
        gameMode = "normal";
        // The steps below run only after displayPoints finishes showing earnings.
        yield return StartCoroutine(displayPoints(earnings));
        // Invoke calls stopBGM by name one second from now.
        Invoke("stopBGM", 1f);
        chooseRiskTimeDone = true;
        // Calls Update directly, so the per-frame logic runs once now with chooseRiskTimeDone
        // already true, on top of Unity's own call.
        Update();
        // autoStart wins over autoTillWin. CancelInvoke comes first so that repeated calls leave
        // only one pending start.
        if (autoStart)
        {
            CancelInvoke("autoStartRound");
            Invoke("autoStartRound", 0.5f);
        }
        else if (autoTillWin)
        {
            CancelInvoke("startRound");
            Invoke("startRound", 0.5f);
        }
    }

    /// <summary>
    /// Switches to the chooseRisk music at mainVolume, unlocks the buttons and sets the win attract
    /// mode.
    /// </summary>
    public virtual void chooseRisk()
    {
        playBGM("chooseRisk");
        BGMaudio.volume = mainVolume;
        buttonLock = false;
        attract("win");
    }

    /// <summary>
    /// Calls animate on symbols of wheels 0–2 only that are tagged for pattern num + 1. num counts
    /// from 0 while patternNum holds numbers from 1, so num 3 animates the symbols of pattern 4.
    /// </summary>
    public virtual void getAnimationsInReels012(int num)
    {
        foreach (GameObject symbol in symbolList0)
        {
            bririvan_spriteScript sprScript = symbol.GetComponent<bririvan_spriteScript>();
            // Symbols never marked by the addCombos methods are skipped without reading their
            // list.
            if (sprScript.willAnimate)
            {
                foreach (object pattern in sprScript.patternNum)
                {
                    // The list entries are untyped, so EqualityOperator compares each entry with
                    // the int by value. A symbol that holds the same pattern twice has animate
                    // called twice.
                    if (RuntimeServices.EqualityOperator(pattern, num + 1))
                        sprScript.animate();
                }
            }
        }
        foreach (GameObject symbol in symbolList1)
        {
            bririvan_spriteScript sprScript = symbol.GetComponent<bririvan_spriteScript>();
            if (sprScript.willAnimate)
            {
                foreach (object pattern in sprScript.patternNum)
                {
                    if (RuntimeServices.EqualityOperator(pattern, num + 1))
                        sprScript.animate();
                }
            }
        }
        foreach (GameObject symbol in symbolList2)
        {
            bririvan_spriteScript sprScript = symbol.GetComponent<bririvan_spriteScript>();
            if (sprScript.willAnimate)
            {
                foreach (object pattern in sprScript.patternNum)
                {
                    if (RuntimeServices.EqualityOperator(pattern, num + 1))
                        sprScript.animate();
                }
            }
        }
    }

    /// <summary>
    /// Empties patternNum on every symbol of all five wheels; willAnimate and the combo flag arrays
    /// are left as they are.
    /// </summary>
    public virtual void resetSymbolPatternNums()
    {
        foreach (GameObject symbol in symbolList0)
            symbol.GetComponent<bririvan_spriteScript>().patternNum.Clear();
        foreach (GameObject symbol in symbolList1)
            symbol.GetComponent<bririvan_spriteScript>().patternNum.Clear();
        foreach (GameObject symbol in symbolList2)
            symbol.GetComponent<bririvan_spriteScript>().patternNum.Clear();
        foreach (GameObject symbol in symbolList3)
            symbol.GetComponent<bririvan_spriteScript>().patternNum.Clear();
        foreach (GameObject symbol in symbolList4)
            symbol.GetComponent<bririvan_spriteScript>().patternNum.Clear();
    }

    /// <summary>
    /// Returns the payout: the winTable entry at row type − 1 and column mult − 3, multiplied by bt
    /// and truncated to int. For example, if winTable[1][1] is 2.5, then type 2, mult 4 and bt 3
    /// give (int)7.5 = 7.
    /// </summary>
    public virtual int winCalculator(int type, int mult, int bt)
    {
        Mathf.Clamp(type, 1, 11);
        // type counts from 1, so type 1 reads row 0. Each row is a UnityScript Array.
        UnityScript.Lang.Array typeArray = winTable[type - 1] as UnityScript.Lang.Array;
        // mult 3 maps to column 0 and mult 4 to column 1. Entries are boxed and are unboxed as
        // float.
        float res = RuntimeServices.UnboxSingle(typeArray[mult - 3]);
        // The float-to-int cast drops the fraction, rounding toward zero.
        return (int)(res * (float)bt);
    }
}
