/*
 * Looks up quest entries in an XML quest database with XPath and returns them as '#'-separated
 * strings for the log reader. Each method loads the file itself and holds no state, so the methods
 * can be called in any order. They share a filter that drops a quest whose QName carries a
 * non-empty class or race attribute that differs from Ruler.gatt.currentCharClass or
 * Ruler.gatt.currentRace. The first two methods build the same 25-field record, walking from a
 * Starter, Advancement or Finisher element up to its Quest, QuestArc and Location. The third
 * returns only "QName#LocationId" pairs for a partial, case-insensitive name.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;
using ExternalQuestTracker;

namespace LogIO
{
    /// <summary>
    ///     クエストデータベースファイルにアクセスして操作を行う。
    /// </summary>
    internal class accessQDB
    {
        /// <summary>
        ///     与えられた識別文字を元にQDBファイルにアクセスし、識別文字のクエストの情報を返す。
        /// </summary>
        /// <param name="QDBfilepath">QDBファイルのパス</param>
        /// <param name="discrimination">開始・完了識別コード</param>
        /// <param name="Identifier">識別文字列(JC)</param>
        /// <returns>クエスト情報のセットを格納した配列</returns>
        internal static string[] findQDBContentsByIdentifier(string QDBfilepath, uint discrimination, string Identifier)
        {
            // The whole file is parsed again on every call, so each lookup costs a full read of
            // the XML.
            var doc = new XPathDocument(QDBfilepath);
            XPathNavigator nav = doc.CreateNavigator();
            XPathNodeIterator nodesit;
            string paramname = string.Empty;

            // Matches fill slots from index 0 upward, and any slot left unused stays null, so
            // callers can stop at the first null.
            var QDBPieces = new string[LogRead.MAXQUESTSTR];

            // Only ISNEWQUEST, MAYBEADVANCEMENT and ISCOMPQUEST choose a path; any other code
            // leaves paramname empty, and Select on an empty expression throws rather than
            // returning no matches.
            if (discrimination == LogRead.ISNEWQUEST)
            {
                paramname = @"/Location/QuestArc/Quest/Starter/IdentifierString";
            }
            if (discrimination == LogRead.MAYBEADVANCEMENT)
            {
                paramname = @"/Location/QuestArc/Quest/Advancement/IdentifierString";
            }
            if (discrimination == LogRead.ISCOMPQUEST)
            {
                paramname = @"/Location/QuestArc/Quest/Finisher/IdentifierString";
            }

            // Each selected node is an IdentifierString element whose parent is a Starter,
            // Advancement or Finisher element, depending on the code chosen above.
            nodesit = nav.Select(paramname);
            uint QDBPiecesPointer = 0;
            // Every IdentifierString in the file is checked, so several quests that share one
            // identifier each produce a record.
            while (nodesit.MoveNext())
            {
                CommonLib.debuglog("Looking into.... " + nodesit.Current.Value, "findQDBContentsByIdentifier");
                // The comparison is an exact, case-sensitive string match on the element's text.
                if (nodesit.Current.Value == Identifier) //nodesit.currentには識別文字を含むQDB要素が残っている。
                {
                    // The slot is reset because a record rejected by the class or race check below
                    // leaves its slot set to null for the next match to refill. In C#, += on a
                    // null string treats it as empty, so concatenation starts cleanly.
                    QDBPieces[QDBPiecesPointer] = null;
                    string chmemo = string.Empty;

                    // From here nav walks sibling by sibling, so the fields are read in document
                    // order and the XML must keep this exact child order.
                    nav = nodesit.Current; //位置情報の上書き
                    CommonLib.debuglog("*********Quest Node found?**********", "findQDBContentsByIdentifier");
                    CommonLib.debuglog("Identifier: " + nodesit.Current.Value, "findQDBContentsByIdentifier");
                    CommonLib.debuglog("Navi=" + nav.Value, "findQDBContentsByIdentifier");
                    // The record begins with the identifier element, then its next two siblings,
                    // each closed with '#'.
                    QDBPieces[QDBPiecesPointer] += nav.Value + "#";
                    nav.MoveToNext();
                    QDBPieces[QDBPiecesPointer] += nav.Value + "#";
                    nav.MoveToNext();
                    QDBPieces[QDBPiecesPointer] += nav.Value + "#";
                    nav.MoveToNext();
                    // The next four siblings are text blocks: tabs are stripped from each, and
                    // each is followed by its isHtml attribute, giving eight fields.
                    chmemo = nav.Value;
                    chmemo = chmemo.Replace("\t", "");
                    QDBPieces[QDBPiecesPointer] += chmemo + "#";
                    QDBPieces[QDBPiecesPointer] += nav.GetAttribute("isHtml", "") + "#";
                    nav.MoveToNext();
                    chmemo = nav.Value;
                    chmemo = chmemo.Replace("\t", "");
                    QDBPieces[QDBPiecesPointer] += chmemo + "#";
                    QDBPieces[QDBPiecesPointer] += nav.GetAttribute("isHtml", "") + "#";
                    nav.MoveToNext();
                    chmemo = nav.Value;
                    chmemo = chmemo.Replace("\t", "");
                    QDBPieces[QDBPiecesPointer] += chmemo + "#";
                    QDBPieces[QDBPiecesPointer] += nav.GetAttribute("isHtml", "") + "#";
                    nav.MoveToNext();
                    chmemo = nav.Value;
                    chmemo = chmemo.Replace("\t", "");
                    QDBPieces[QDBPiecesPointer] += chmemo + "#";
                    QDBPieces[QDBPiecesPointer] += nav.GetAttribute("isHtml", "") + "#";
                    nav.MoveToNext();
                    // Four more sibling values follow, which brings the record to fifteen fields.
                    QDBPieces[QDBPiecesPointer] += nav.Value + "#";
                    nav.MoveToNext();
                    QDBPieces[QDBPiecesPointer] += nav.Value + "#";
                    nav.MoveToNext();
                    QDBPieces[QDBPiecesPointer] += nav.Value + "#";
                    nav.MoveToNext();
                    QDBPieces[QDBPiecesPointer] += nav.Value + "#";
                    // Back on the Starter, Advancement or Finisher element. GetAttribute returns
                    // an empty string when "number" is absent, so the field is still written,
                    // empty, for elements without it.
                    nav.MoveToParent();
                    CommonLib.debuglog("Advancement(number)=" + nav.GetAttribute("number", ""), "findQDBContentsByIdentifier");
                    QDBPieces[QDBPiecesPointer] += nav.GetAttribute("number", "") + "#";
                    // Two steps up reach the QuestArc; its first child is read as ChainName and
                    // the next one as JChainName.
                    nav.MoveToParent();
                    nav.MoveToParent();
                    nav.MoveToFirstChild();
                    CommonLib.debuglog("ChainName =" + nav.Value, "findQDBContentsByIdentifier");
                    QDBPieces[QDBPiecesPointer] += nav.Value + "#";
                    nav.MoveToNext();
                    CommonLib.debuglog("JChainName =" + nav.Value, "findQDBContentsByIdentifier");
                    QDBPieces[QDBPiecesPointer] += nav.Value + "#";
                    // This sibling is the Quest element, whose SubLocation, numAdvance and
                    // isRepeatable attributes become fields 19 to 21.
                    nav.MoveToNext();
                    QDBPieces[QDBPiecesPointer] += nav.GetAttribute("SubLocation", "") + "#";
                    CommonLib.debuglog("Quest(numAdvance)=" + nav.GetAttribute("numAdvance", ""), "findQDBContentsByIdentifier");
                    QDBPieces[QDBPiecesPointer] += nav.GetAttribute("numAdvance", "") + "#";
                    CommonLib.debuglog("Quest(isRepeatable)=" + nav.GetAttribute("isRepeatable", ""), "findQDBContentsByIdentifier");
                    QDBPieces[QDBPiecesPointer] += nav.GetAttribute("isRepeatable", "") + "#";
                    // The Quest element's first child is the QName, which holds the class and race
                    // attributes checked next.
                    nav.MoveToFirstChild();
                    CommonLib.debuglog("QName =" + nav.Value, "findQDBContentsByIdentifier");
                    QDBPieces[QDBPiecesPointer] += nav.Value + "#";
                    CommonLib.debuglog("Class =" + nav.GetAttribute("class", ""), "findQDBContentsByIdentifier");

                    // An empty class attribute means any class is allowed. Only a non-empty value
                    // that differs from the current class rejects the quest.
                    if (nav.GetAttribute("class", "") != string.Empty && nav.GetAttribute("class", "") != Ruler.gatt.currentCharClass)
                    {
                        // The partly built record is discarded and the pointer is not advanced, so
                        // the next matching identifier reuses this slot.
                        CommonLib.debuglog("*********Class mismatches (aborted)**********", "findQDBContentsByIdentifier");
                        // important! 
                        QDBPieces[QDBPiecesPointer] = null;
                    }
                    else
                    {
                        CommonLib.debuglog("Race =" + nav.GetAttribute("race", ""), "findQDBContentsByIdentifier");

                        // Race uses the same rule as class: an empty attribute matches every race.
                        if (nav.GetAttribute("race", "") != string.Empty && nav.GetAttribute("race", "") != Ruler.gatt.currentRace)
                        {
                            CommonLib.debuglog("*********Race mismatches (aborted)**********", "findQDBContentsByIdentifier");
                            // important! 
                            QDBPieces[QDBPiecesPointer] = null;
                        }
                        else
                        {
                            // The siblings after QName are read as QJName and then the element
                            // whose url attribute is recorded.
                            nav.MoveToNext();
                            CommonLib.debuglog("QJName =" + nav.Value, "findQDBContentsByIdentifier");
                            QDBPieces[QDBPiecesPointer] += nav.Value + "#";
                            nav.MoveToNext();
                            CommonLib.debuglog("Lorebook(url) =" + nav.GetAttribute("url", ""), "findQDBContentsByIdentifier");
                            QDBPieces[QDBPiecesPointer] += nav.GetAttribute("url", "") + "#";
                            // Three steps up from this child of the Quest element reach the
                            // Location, whose id attribute becomes the last of the 25 fields.
                            nav.MoveToParent();
                            nav.MoveToParent();
                            nav.MoveToParent();
                            CommonLib.debuglog("Location(id)=" + nav.GetAttribute("id", ""), "findQDBContentsByIdentifier");
                            QDBPieces[QDBPiecesPointer] += nav.GetAttribute("id", "") + "#";
                            CommonLib.debuglog("************************************", "findQDBContentsByIdentifier");
                            // The pointer advances only after a record has passed both checks and
                            // is complete.
                            QDBPiecesPointer++;
                        }
                    }
                }
            }
            // For example, if two identifiers match and the first is rejected by class, index 0
            // holds the second match's record and index 1 onward stay null.
            return QDBPieces;
        }
        /// <summary>
        ///     QDBファイルのトップページにある地名と、クエスト配信NPCから取得したキャラの名前を元にQDBファイルにアクセスし、
        ///     またその時取得した進行見込み度に基づいてクエストの進行度を確定し、クエストの情報を返す。
        ///     このメソッドは、蓄積された各ギルドのログファイルが持つ、地名情報を持たないクエスト開始・完了・進行のログを読み込む際に使うことを想定している。
        /// </summary>
        /// <param name="QDBfilepath">QDBファイルのパス</param>
        /// <param name="LocIdFromCPDB">セリフデータベースから取得した地名</param>
        /// <param name="QNameFromCPDB">セリフデータベースから取得したクエスト配布NPCの名前</param>
        /// <param name="RequiredStatus">クエストの進行見込み度</param>
        /// <returns>クエスト情報群</returns>
        internal static string[] findQDBContentsByLocationAndQName(string QDBfilepath, string LocIdFromCPDB, string QNameFromCPDB,
                                                             string RequiredStatus)
        {
            // Like the method above, this one parses the file again on each call.
            var doc = new XPathDocument(QDBfilepath);
            XPathNavigator nav = doc.CreateNavigator();
            XPathNodeIterator nodesit;
            // Only index 0 is ever filled here; every other slot stays null.
            var QDBPieces = new string[LogRead.MAXQUESTSTR]; // 返却したい情報群を各データごとに格納した値の配列。要素数10は、暫定的な要求情報量。
            string paramname = String.Empty;

            // Moves from the document root to its first top-level element, so the loop below
            // starts with that element's id.
            nav.MoveToFirstChild();
            bool idfound = false;

            // idfound only records whether the id exists anywhere, and the loop does not stop at
            // the match.
            do
            {
                if (nav.GetAttribute("id", "") == LocIdFromCPDB)
                {
                    idfound = true;
                }
            } while (nav.MoveToNext("Location", ""));

            // An unknown location id ends the search before any quest is looked at.
            if (!idfound) return null; // 現在の仕様では配信NPCが見つからなければクエスト状態判定不可能。
            paramname = @"/Location/QuestArc/Quest/QName";

            // An absolute path is evaluated from the document root, so this selection covers every
            // QName in the file, not just those under the Location found above.
            nodesit = nav.Select(paramname);
            uint QDBPiecesPointer = 0;
            bool qnamefound = false;
            while (nodesit.MoveNext())
            {
                CommonLib.debuglog("received search query(Locid, qname, status): " + LocIdFromCPDB + ", " + QNameFromCPDB + ", " + RequiredStatus, "findQDBContentsByLocationAndQName");
                CommonLib.debuglog("Looking into qdb qname.... " + nodesit.Current.Value, "findQDBContentsByLocationAndQName");
                // Quest names are compared exactly; a name that matches only by case is skipped.
                if (nodesit.Current.Value == QNameFromCPDB)
                {
                    string classmemo = nodesit.Current.GetAttribute("class", "");
                    string racememo = nodesit.Current.GetAttribute("race", "");
                    // A class or race mismatch moves on to the next QName with the same text
                    // instead of failing, so one name can have variants per class or race.
                    if (classmemo != string.Empty && classmemo != Ruler.gatt.currentCharClass)
                    {
                        continue;
                    }
                    if (racememo != string.Empty && racememo != Ruler.gatt.currentRace)
                    {
                        continue;
                    }

                    // The first QName that passes both checks fixes the quest; later candidates
                    // are never looked at.
                    nav = nodesit.Current;
                    qnamefound = true;

                    CommonLib.debuglog("Qname found now checking status...." + nodesit.Current.Value, "findQDBContentsByLocationAndQName");

                    // Status "0" selects the Starter element that follows QName, and "99" selects
                    // the Finisher.
                    if (RequiredStatus == "0")
                    {
                        nav.MoveToNext("Starter", "");
                        break;
                    }

                    if (RequiredStatus == "99")
                    {
                        nav.MoveToNext("Finisher", "");
                        break;
                    }

                    // Any other status is matched against the number attribute of the following
                    // Advancement siblings, as strings. For example, "2" picks number="2" but not
                    // number="02".
                    bool advancementfound = false;
                    while (nav.MoveToNext("Advancement", ""))
                    {
                        CommonLib.debuglog("looking into number... pointer=" + nav.GetAttribute("number", "") + " looking for =" + RequiredStatus, "findQDBContentsByLocationAndQName");
                        if (nav.GetAttribute("number", "") == RequiredStatus) // The number of quest advance(進行回数) is same,
                        {
                            // that's the target node.
                            advancementfound = true;
                            CommonLib.debuglog("found advancement status", "findQDBContentsByLocationAndQName");
                            break;
                        }
                    }

                    // ここまでたどり着いたならnavは目的のstatusを持つ要素のノードを指している。
                    if (advancementfound) break; // XPathNodeIterator nodesitの探索を打ち切る。（ループを抜ける）
                    // When the chosen quest has no Advancement with the wanted number, the method
                    // returns null and does not try other QName matches.
                    return null; // 目的のstatusを見つけられなかった時。
                } //nodesit.currentにはquestのidentifier stringが残っている。
            } //getしたnodesitをたどる

            // No QName matched, or every match was for another class or race.
            if (!qnamefound) return null;
            // From here the record has the same 25-field layout as in findQDBContentsByIdentifier,
            // but it starts at the chosen element's first child.
            QDBPieces[QDBPiecesPointer] = null;
            string chmemo = String.Empty;

            CommonLib.debuglog("*********Advancement Node found!**********", "findQDBContentsByLocationAndQName");
            // The first three child values are read as they stand.
            nav.MoveToFirstChild();
            QDBPieces[QDBPiecesPointer] += nav.Value + "#";
            nav.MoveToNext();
            QDBPieces[QDBPiecesPointer] += nav.Value + "#";
            nav.MoveToNext();
            QDBPieces[QDBPiecesPointer] += nav.Value + "#";
            nav.MoveToNext();
            // Four text blocks follow, each with tabs stripped and followed by its isHtml
            // attribute.
            chmemo = nav.Value;
            chmemo = chmemo.Replace("\t", "");
            QDBPieces[QDBPiecesPointer] += chmemo + "#";
            QDBPieces[QDBPiecesPointer] += nav.GetAttribute("isHtml", "") + "#";
            nav.MoveToNext();
            chmemo = nav.Value;
            chmemo = chmemo.Replace("\t", "");
            QDBPieces[QDBPiecesPointer] += chmemo + "#";
            QDBPieces[QDBPiecesPointer] += nav.GetAttribute("isHtml", "") + "#";
            nav.MoveToNext();
            chmemo = nav.Value;
            chmemo = chmemo.Replace("\t", "");
            QDBPieces[QDBPiecesPointer] += chmemo + "#";
            QDBPieces[QDBPiecesPointer] += nav.GetAttribute("isHtml", "") + "#";
            nav.MoveToNext();
            chmemo = nav.Value;
            chmemo = chmemo.Replace("\t", "");
            QDBPieces[QDBPiecesPointer] += chmemo + "#";
            QDBPieces[QDBPiecesPointer] += nav.GetAttribute("isHtml", "") + "#";
            nav.MoveToNext();
            QDBPieces[QDBPiecesPointer] += nav.Value + "#";
            nav.MoveToNext();
            QDBPieces[QDBPiecesPointer] += nav.Value + "#";
            nav.MoveToNext();
            QDBPieces[QDBPiecesPointer] += nav.Value + "#";
            nav.MoveToNext();
            QDBPieces[QDBPiecesPointer] += nav.Value + "#";
            // This is the Starter, Advancement or Finisher element again. Starter and Finisher
            // give an empty number field when the attribute is absent.
            nav.MoveToParent();
            CommonLib.debuglog("Advancement(number)=" + nav.GetAttribute("number", ""), "findQDBContentsByLocationAndQName");
            QDBPieces[QDBPiecesPointer] += nav.GetAttribute("number", "") + "#";
            nav.MoveToParent();
            nav.MoveToParent();
            // Two steps up reach the QuestArc, whose first two children give the chain names.
            nav.MoveToFirstChild(); // ChainName になる
            CommonLib.debuglog("ChainName =" + nav.Value, "findQDBContentsByLocationAndQName");
            QDBPieces[QDBPiecesPointer] += nav.Value + "#";
            nav.MoveToNext(); // JCname になる
            CommonLib.debuglog("JChainName =" + nav.Value, "findQDBContentsByLocationAndQName");
            QDBPieces[QDBPiecesPointer] += nav.Value + "#";
            nav.MoveToNext(); // Quest
            QDBPieces[QDBPiecesPointer] += nav.GetAttribute("SubLocation", "") + "#";
            CommonLib.debuglog("Quest(numAdvance)=" + nav.GetAttribute("numAdvance", ""), "findQDBContentsByLocationAndQName");
            QDBPieces[QDBPiecesPointer] += nav.GetAttribute("numAdvance", "") + "#";
            QDBPieces[QDBPiecesPointer] += nav.GetAttribute("isRepeatable", "") + "#";

            // No class or race check is made here, because the QName loop already applied it.
            nav.MoveToFirstChild(); //QName
            CommonLib.debuglog("QName =" + nav.Value, "findQDBContentsByLocationAndQName");
            QDBPieces[QDBPiecesPointer] += nav.Value + "#";
            nav.MoveToNext(); // QJName
            CommonLib.debuglog("QJName =" + nav.Value, "findQDBContentsByLocationAndQName");
            QDBPieces[QDBPiecesPointer] += nav.Value + "#";
            nav.MoveToNext(); // Lorebook
            CommonLib.debuglog("Lorebook(url) =" + nav.GetAttribute("url", ""), "findQDBContentsByLocationAndQName");
            QDBPieces[QDBPiecesPointer] += nav.GetAttribute("url", "") + "#";
            nav.MoveToParent();
            nav.MoveToParent();
            nav.MoveToParent(); // Location
            CommonLib.debuglog("Location(id)=" + nav.GetAttribute("id", ""), "findQDBContentsByLocationAndQName");
            // The Location id closes the record; fields are '#'-terminated, so the string ends
            // with '#'.
            QDBPieces[QDBPiecesPointer] += nav.GetAttribute("id", "") + "#";

            CommonLib.debuglog("************************************", "findQDBContentsByLocationAndQName");

            // For a record with values A, B and so on, the string is "A#B#...#LocationId#", and
            // callers must split on '#'.
            return QDBPieces;
        }

        /// <summary>
        ///     QDBファイルにアクセスしてクエスト名が一致するクエスト群から配布地情報を全て抽出する。
        ///     このメソッドは、QDBにアクセスする必要のある処理においてデータがサーバー向けで、「見込み度」情報などを持たない時に利用される。
        ///     現在のキャラクターの職業・種族に合わないクエストは除外する。
        /// </summary>
        /// <param name="QDBfilepath">QDBファイルのパス</param>
        /// <param name="unclearQName">クエスト未受注可能性が極めて高いが配布NPCが曖昧な際に元ギルドログから取得できるクエスト名</param>
        /// <returns>クエスト名と配布地名のセットを検索結果分だけ格納した配列</returns>
        internal static string[] findQDBLocationandQNameByUnclearQName(string QDBfilepath, string unclearQName)
        {
            // Each call parses the file again, and results are limited to LogRead.MAXFOUNDUNCLEAR
            // entries.
            var doc = new XPathDocument(QDBfilepath);
            XPathNavigator nav = doc.CreateNavigator();
            XPathNodeIterator nodesit; // 事前に検索にかかった結果を仕込むための道具。まずここに現在対象のノードを指定してから使いましょう。
            // Results fill slots from index 0, and unused slots remain null.
            var LocAndQNames = new string[LogRead.MAXFOUNDUNCLEAR]; // クエスト名と配布地名のセットを検索結果分だけ格納した配列。
            string paramname = String.Empty; // SelectでQDBファイル内を探るのに必要な位置座標情報。
            uint LocAndQNamesPointer = 0; //LocAndQNames配列に格納したい検索結果を指すポインタ。検索結果一つにつき使われていたら加算される。
            string tempQname = String.Empty; // FindQueryする際にそれぞれのXMLノードからInnerTextを吸い出すための変数
            paramname = @"/Location/QuestArc/Quest/QName";
            nodesit = nav.Select(paramname);
            // MoveNext runs before the bound check. Once the array is full the loop stops, and
            // further matches are silently dropped.
            while (nodesit.MoveNext() && LocAndQNamesPointer < LogRead.MAXFOUNDUNCLEAR) // 絞め込んだ配列の大きさを越えたら検索強制終了。
            {
                tempQname = nodesit.Current.Value; // ノード上の値を文字列型の変数に一時格納
                // Matching is an ordinal, case-insensitive substring search. For example, "wolf"
                // matches "The Wolf Den". An empty query matches every QName, because IndexOf of
                // an empty string returns 0.
                int matchIndex = tempQname.IndexOf(unclearQName, System.StringComparison.OrdinalIgnoreCase); // 未確定クエスト名に一致してないか確認

                if (matchIndex >= 0) // 問い合わせの未確定クエスト名が含まれているか。
                {
                    // A quest for another race or class is skipped with the same empty-means-any
                    // rule as the other methods.
                    if (nodesit.Current.GetAttribute("race", "") != string.Empty && nodesit.Current.GetAttribute("race", "") != Ruler.gatt.currentRace)
                    {
                        continue;
                    }
                    if (nodesit.Current.GetAttribute("class", "") != string.Empty && nodesit.Current.GetAttribute("class", "") != Ruler.gatt.currentCharClass)
                    {
                        continue;
                    }
                    // OK!検索にかかったよー
                    nav = nodesit.Current; //navはこれらのクエストとセットで進む。
                    // The full stored name is kept, not the partial query, so callers get the
                    // exact QName back.
                    string qn = nav.Value; // どんなクエストが検索にかかったのか取得しておく
                    // QName, then Quest, then QuestArc, then Location: three steps up reach the
                    // element that carries the id.
                    nav.MoveToParent();
                    nav.MoveToParent();
                    nav.MoveToParent(); // "Location" <XMLの親に戻って>を経由して地名を取得しにいく
                    // If the id attribute is absent, the navigator stays on the Location, and its
                    // Value is the text of the whole element.
                    nav.MoveToAttribute("id", "");
                    string lo = nav.Value;
                    // Each entry is the quest name and the location id joined by a single '#'.
                    LocAndQNames[LocAndQNamesPointer] = qn + "#" + lo;
                    CommonLib.debuglog("LocAndQN[" + LocAndQNamesPointer + "] = " + LocAndQNames[LocAndQNamesPointer], "findQDBLocationandQNameByUnclearQName");
                    LocAndQNamesPointer++;
                }
            }
            // Callers read entries until the first null or the end of the array.
            return LocAndQNames;
        }
    }
}
