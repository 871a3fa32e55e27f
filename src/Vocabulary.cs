/// <summary>
/// Fills and clears the scene's vocabulary text displays from the shared word lists in Store_src,
/// and builds a review list from the entries marked in editC. setTextmeshArea turns a two-digit
/// area code into a block of TextMesh objects named Textfeld0 to Textfeld49, then either writes the
/// matching editA entries into them or blanks them. setWrongVocabulary copies the marked editA and
/// editB pairs into the top slots, from 49 downward. Those are the same indices that
/// setTextmeshArea shows for its higher areas, so the copied words appear only when a fill call
/// runs after the copy. Both methods are static and work only through Store_src and named scene
/// objects, so the component instance holds no state of its own.
/// </summary>
[System.Serializable]
public class Vocabulary : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// The tens digit of area picks a block of display fields and the units digit picks the action.
    /// A units digit of 1 writes each editA entry of the block, passed through
    /// TextManipulation.formatText, into its Textfeld object and blanks that block's InfostoneText
    /// object. A units digit of 2 only blanks the block's fields. Blocks hold seven fields each,
    /// from 0–6 for 1x up to 35–41 for 6x, except the 7x block, which spans eight fields, 42–49.
    /// Any other value, such as 13 or 80, does nothing. Example: 21 fills Textfeld7 to Textfeld13
    /// from editA[7..13] and blanks InfostoneText02.
    /// </summary>
    public static  void  setTextmeshArea(int area)
    {
        // gr is never changed, so the registeredOK tests below only check that registeredOK is
        // true.
        bool gr = true;
        // One loop counter shared by every branch; each loop sets its own start value, so nothing
        // carries over. Since the tested area values all differ, at most one branch runs per call.
        int a;
        
        // Fill block one. Each field is looked up by name on every call. GameObject.Find returns
        // null when no active object has that name, and the GetComponent call on it then throws,
        // so the later fields of the block stay unchanged.
        if (area == 11)
        {
            {for(a = 0; a <= 6; a++)
            {
                UnityEngine.TextMesh t = ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find(("Textfeld" + a)).GetComponent(typeof(UnityEngine.TextMesh))));
                // The cast needs editA[a] to be a string. Only the displayed copy is formatted;
                // the list entry itself is not written back. After the loop, the block's info text
                // is blanked, which happens in fill branches only, never in clear branches.
                t.text = TextManipulation.formatText((string)Store_src.editA[a]);
            }}
            ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find("InfostoneText01").GetComponent(typeof(UnityEngine.TextMesh)))).text = "";
        }
        
        // Only the Textfeld texts are blanked. The info text and the editA entries stay as they
        // are, so a later call with 11 shows the same words again.
        if (area == 12)
        {
            {for(a = 0; a <= 6; a++)
            {
                ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find(("Textfeld" + a)).GetComponent(typeof(UnityEngine.TextMesh)))).text = "";
            }}
        }
        
        // Same pattern as 11, shifted by seven: fields 7 to 13 and InfostoneText02.
        if (area == 21)
        {
            {for(a = 7; a <= 13; a++)
            {
                UnityEngine.TextMesh t = ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find(("Textfeld" + a)).GetComponent(typeof(UnityEngine.TextMesh))));
                t.text = TextManipulation.formatText((string)Store_src.editA[a]);
            }}
            ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find("InfostoneText02").GetComponent(typeof(UnityEngine.TextMesh)))).text = "";
        }
        
        // Blanks fields 7 to 13 and nothing else.
        if (area == 22)
        {
            {for(a = 7; a <= 13; a++)
            {
                ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find(("Textfeld" + a)).GetComponent(typeof(UnityEngine.TextMesh)))).text = "";
            }}
        }
        
        // Fields 14 to 20 and InfostoneText03, with no registration test, like blocks one and two.
        if (area == 31)
        {
            {for(a = 14; a <= 20; a++)
            {
                UnityEngine.TextMesh t = ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find(("Textfeld" + a)).GetComponent(typeof(UnityEngine.TextMesh))));
                t.text = TextManipulation.formatText((string)Store_src.editA[a]);
            }}
            ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find("InfostoneText03").GetComponent(typeof(UnityEngine.TextMesh)))).text = "";
        }
        
        // Blanks fields 14 to 20.
        if (area == 32)
        {
            {for(a = 14; a <= 20; a++)
            {
                ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find(("Textfeld" + a)).GetComponent(typeof(UnityEngine.TextMesh)))).text = "";
            }}
        }
        
        // From block four on, filling also needs registeredOK. When it is false, 41 does nothing
        // at all, not even blanking the info text, while 42 still clears the fields because the
        // clear branches have no such test.
        if (area == 41 && (Store_src.registeredOK == gr))
        {
            {for(a = 21; a <= 27; a++)
            {
                UnityEngine.TextMesh t = ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find(("Textfeld" + a)).GetComponent(typeof(UnityEngine.TextMesh))));
                t.text = TextManipulation.formatText((string)Store_src.editA[a]);
            }}
            ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find("InfostoneText04").GetComponent(typeof(UnityEngine.TextMesh)))).text = "";
        }
        
        // No registeredOK test here, so clearing works either way.
        if (area == 42)
        {
            {for(a = 21; a <= 27; a++)
            {
                ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find(("Textfeld" + a)).GetComponent(typeof(UnityEngine.TextMesh)))).text = "";
            }}
        }
        
        // Fields 28 to 34 and InfostoneText05, gated by registeredOK. These indices lie inside
        // 28–49, the range that setWrongVocabulary may overwrite with copied words.
        if (area == 51 && (Store_src.registeredOK == gr))
        {
            {for(a = 28; a <= 34; a++)
            {
                UnityEngine.TextMesh t = ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find(("Textfeld" + a)).GetComponent(typeof(UnityEngine.TextMesh))));
                t.text = TextManipulation.formatText((string)Store_src.editA[a]);
            }}
            ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find("InfostoneText05").GetComponent(typeof(UnityEngine.TextMesh)))).text = "";
        }
        
        // Blanks fields 28 to 34.
        if (area == 52)
        {
            {for(a = 28; a <= 34; a++)
            {
                ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find(("Textfeld" + a)).GetComponent(typeof(UnityEngine.TextMesh)))).text = "";
            }}
        }
        
        // Fields 35 to 41 and InfostoneText06, gated by registeredOK.
        if (area == 61 && (Store_src.registeredOK == gr))
        {
            {for(a = 35; a <= 41; a++)
            {
                UnityEngine.TextMesh t = ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find(("Textfeld" + a)).GetComponent(typeof(UnityEngine.TextMesh))));
                t.text = TextManipulation.formatText((string)Store_src.editA[a]);
            }}
            ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find("InfostoneText06").GetComponent(typeof(UnityEngine.TextMesh)))).text = "";
        }
        
        // Blanks fields 35 to 41.
        if (area == 62)
        {
            {for(a = 35; a <= 41; a++)
            {
                ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find(("Textfeld" + a)).GetComponent(typeof(UnityEngine.TextMesh)))).text = "";
            }}
        }
        
        // The last block runs to 49, eight fields, so it covers editA[42..49]. Slot 49 is where
        // setWrongVocabulary puts the lowest marked entry. Gated by registeredOK.
        if (area == 71 && (Store_src.registeredOK == gr))
        {
            {for(a = 42; a <= 49; a++)
            {
                UnityEngine.TextMesh t = ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find(("Textfeld" + a)).GetComponent(typeof(UnityEngine.TextMesh))));
                t.text = TextManipulation.formatText((string)Store_src.editA[a]);
            }}
            ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find("InfostoneText07").GetComponent(typeof(UnityEngine.TextMesh)))).text = "";
        }
        
        // Blanks all eight fields from 42 to 49, matching the fill branch above.
        if (area == 72)
        {
            {for(a = 42; a <= 49; a++)
            {
                ((UnityEngine.TextMesh)(UnityEngine.GameObject.Find(("Textfeld" + a)).GetComponent(typeof(UnityEngine.TextMesh)))).text = "";
            }}
        }
    }

    /// <summary>
    /// Copies the words the player got wrong into the review slots at the end of the list. editA and
    /// editB are written at the same index, so a copied word keeps its matching entry. editC is
    /// read as one marker per entry, and a value above zero means the entry is marked.
    /// </summary>
    public static  void  setWrongVocabulary()
    {
        // count is set below to one above the larger of endOfVocables and area * 7, and every copy
        // test compares against it.
        int count = 0;
        // Keeps the tens digit of actArea: for 41, 41 / 10 floors to 4.
        int area = (UnityEngine.Mathf.FloorToInt((Store_src.actArea / 10)));
        // Holds the indices of the marked entries, pushed in ascending order, so s[0] is the
        // lowest marked index and later entries are higher.
        UnityScript.Lang.Array s = new UnityScript.Lang.Array();
        
        // Scans all 50 entries, 0 to 49, including the review slots themselves, so an entry
        // already in 28–49 can be marked and picked again.
        for (int i = 0; i < 50; i++)
        {
            // parseInt takes strings or numbers, so editC may hold either.
            int errorCount = UnityScript.Lang.UnityBuiltins.parseInt(Store_src.editC[i]);
            
            // Zero and negative values count as not marked.
            if (errorCount > 0)
            {
                // The index is stored boxed in the array, and the (int) casts below unbox it.
                s.Push(i);
            }
        }

        // Example: area 3 gives 21. With endOfVocables 10 the test fails and count is 22; with
        // endOfVocables 30 it passes and count is 31. A tie takes the else branch, which gives the
        // same value.
        if (Store_src.endOfVocables > area * 7)
        {
            count = Store_src.endOfVocables + 1;
        }
        else
        {
            // With area 0 and endOfVocables at 0 or below, count is 1, so all 22 review slots can
            // be filled.
            count = area * 7 + 1;
        }

        // Every branch whose test holds runs, so each marked word gets its own slot. The test on
        // count keeps the target slot above the words in use, so a copy never overwrites a word
        // that is still part of the list. If s is empty, nothing is copied.
        if (s.length > 0 && count < 49)
        {
            {
                // The k-th marked entry, counting from 0, goes to slot 49 - k and is copied only
                // if count < 49 - k. The number copied is therefore the smallest of s.length, 49 -
                // count and 22. Example: count 40 allows slots 49 down to 41, so nine words; a
                // tenth marked entry and any after it are dropped. Slots not written keep their
                // old contents. editC is only read, so the markers stay as they were.
                Store_src.editA[49] = (Store_src.editA[(int)s[0]]);
                Store_src.editB[49] = (Store_src.editB[(int)s[0]]);
            }
        }
        {
            // Each test stands on its own, but both of its limits only tighten as the slot index
            // falls, so once one test fails every later one fails too. The extra braces only open
            // blocks and change nothing.
            if (s.length > 1 && count < 48)
            {
                {
                    // Slot 48 takes the second-lowest marked index.
                    Store_src.editA[48] = (Store_src.editA[(int)s[1]]);
                    Store_src.editB[48] = (Store_src.editB[(int)s[1]]);
                }
            }
            {
                if (s.length > 2 && count < 47)
                {
                    {
                        Store_src.editA[47] = (Store_src.editA[(int)s[2]]);
                        Store_src.editB[47] = (Store_src.editB[(int)s[2]]);
                    }
                }
                {
                    if (s.length > 3 && count < 46)
                    {
                        {
                            Store_src.editA[46] = (Store_src.editA[(int)s[3]]);
                            Store_src.editB[46] = (Store_src.editB[(int)s[3]]);
                        }
                    }
                    {
                        // With count 45 this test fails, because 45 < 45 is false. Only the first
                        // four marked entries are copied, into slots 49 to 46.
                        if (s.length > 4 && count < 45)
                        {
                            {
                                Store_src.editA[45] = (Store_src.editA[(int)s[4]]);
                                Store_src.editB[45] = (Store_src.editB[(int)s[4]]);
                            }
                        }
                        {
                            if (s.length > 5 && count < 44)
                            {
                                {
                                    Store_src.editA[44] = (Store_src.editA[(int)s[5]]);
                                    Store_src.editB[44] = (Store_src.editB[(int)s[5]]);
                                }
                            }
                            {
                                if (s.length > 6 && count < 43)
                                {
                                    {
                                        Store_src.editA[43] = (Store_src.editA[(int)s[6]]);
                                        Store_src.editB[43] = (Store_src.editB[(int)s[6]]);
                                    }
                                }
                                {
                                    // Slot 42 is the first field of the last display block, so
                                    // copies up to here all land in the 7x block of
                                    // setTextmeshArea.
                                    if (s.length > 7 && count < 42)
                                    {
                                        {
                                            Store_src.editA[42] = (Store_src.editA[(int)s[7]]);
                                            Store_src.editB[42] = (Store_src.editB[(int)s[7]]);
                                        }
                                    }
                                    {
                                        // From slot 41 down, copies land in the 6x display block,
                                        // fields 35 to 41.
                                        if (s.length > 8 && count < 41)
                                        {
                                            {
                                                Store_src.editA[41] = (Store_src.editA[(int)s[8]]);
                                                Store_src.editB[41] = (Store_src.editB[(int)s[8]]);
                                            }
                                        }
                                        {
                                            if (s.length > 9 && count < 40)
                                            {
                                                {
                                                    Store_src.editA[40] = (Store_src.editA[(int)s[9]]);
                                                    Store_src.editB[40] = (Store_src.editB[(int)s[9]]);
                                                }
                                            }
                                            {
                                                if (s.length > 10 && count < 39)
                                                {
                                                    {
                                                        Store_src.editA[39] = (Store_src.editA[(int)s[10]]);
                                                        Store_src.editB[39] = (Store_src.editB[(int)s[10]]);
                                                    }
                                                }
                                                {
                                                    // With count 22, from area 3, this test and every
                                                    // one below still pass while enough entries are
                                                    // marked.
                                                    if (s.length > 11 && count < 38)
                                                    {
                                                        {
                                                            Store_src.editA[38] = (Store_src.editA[(int)s[11]]);
                                                            Store_src.editB[38] = (Store_src.editB[(int)s[11]]);
                                                        }
                                                    }
                                                    {
                                                        if (s.length > 12 && count < 37)
                                                        {
                                                            {
                                                                Store_src.editA[37] = (Store_src.editA[(int)s[12]]);
                                                                Store_src.editB[37] = (Store_src.editB[(int)s[12]]);
                                                            }
                                                        }
                                                        {
                                                            if (s.length > 13 && count < 36)
                                                            {
                                                                {
                                                                    Store_src.editA[36] = (Store_src.editA[(int)s[13]]);
                                                                    Store_src.editB[36] = (Store_src.editB[(int)s[13]]);
                                                                }
                                                            }
                                                            {
                                                                if (s.length > 14 && count < 35)
                                                                {
                                                                    {
                                                                        Store_src.editA[35] = (Store_src.editA[(int)s[14]]);
                                                                        Store_src.editB[35] = (Store_src.editB[(int)s[14]]);
                                                                    }
                                                                }
                                                                {
                                                                    // Slot 34 starts the 5x display block, fields 28 to
                                                                    // 34.
                                                                    if (s.length > 15 && count < 34)
                                                                    {
                                                                        {
                                                                            Store_src.editA[34] = (Store_src.editA[(int)s[15]]);
                                                                            Store_src.editB[34] = (Store_src.editB[(int)s[15]]);
                                                                        }
                                                                    }
                                                                    {
                                                                        if (s.length > 16 && count < 33)
                                                                        {
                                                                            {
                                                                                Store_src.editA[33] = (Store_src.editA[(int)s[16]]);
                                                                                Store_src.editB[33] = (Store_src.editB[(int)s[16]]);
                                                                            }
                                                                        }
                                                                        {
                                                                            if (s.length > 17 && count < 32)
                                                                            {
                                                                                {
                                                                                    Store_src.editA[32] = (Store_src.editA[(int)s[17]]);
                                                                                    Store_src.editB[32] = (Store_src.editB[(int)s[17]]);
                                                                                }
                                                                            }
                                                                            {
                                                                                if (s.length > 18 && count < 31)
                                                                                {
                                                                                    {
                                                                                        Store_src.editA[31] = (Store_src.editA[(int)s[18]]);
                                                                                        Store_src.editB[31] = (Store_src.editB[(int)s[18]]);
                                                                                    }
                                                                                }
                                                                                {
                                                                                    // Slot 30 needs count below 30, which is only
                                                                                    // possible when area is 3 or lower and endOfVocables
                                                                                    // is below 29.
                                                                                    if (s.length > 19 && count < 30)
                                                                                    {
                                                                                        {
                                                                                            Store_src.editA[30] = (Store_src.editA[(int)s[19]]);
                                                                                            Store_src.editB[30] = (Store_src.editB[(int)s[19]]);
                                                                                        }
                                                                                    }
                                                                                    {
                                                                                        if (s.length > 20 && count < 29)
                                                                                        {
                                                                                            {
                                                                                                Store_src.editA[29] = (Store_src.editA[(int)s[20]]);
                                                                                                Store_src.editB[29] = (Store_src.editB[(int)s[20]]);
                                                                                            }
                                                                                        }
                                                                                        {
                                                                                            // Slot 28 is the lowest target, so at most 22
                                                                                            // entries are ever copied. It needs count below 28,
                                                                                            // which area 4 or higher never allows, since count
                                                                                            // is then at least 29.
                                                                                            if (s.length > 21 && count < 28)
                                                                                            {
                                                                                                {
                                                                                                    Store_src.editA[28] = (Store_src.editA[(int)s[21]]);
                                                                                                    Store_src.editB[28] = (Store_src.editB[(int)s[21]]);
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Empty. Unity calls Update each frame on an enabled instance, so the component itself does no
    /// per-frame work.
    /// </summary>
    public virtual  void  Update()
    {
    }

    /// <summary>
    /// Empty, and nothing in this class calls it.
    /// </summary>
    public virtual  void  Main()
    {
    }
}
