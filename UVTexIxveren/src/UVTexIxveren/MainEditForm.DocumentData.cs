/*
 * Keeps the per-material UV transform settings and the batch options of the edit dialog, all held
 * in one PayloadFormat owned by DocumentData. Each batch option property reads or writes one field
 * of that payload. The material list is recreated empty whenever it is read while the payload
 * holds null. Lookups by uid, name and list index feed ItemsOnSelected, which gathers the settings
 * the dialog is editing. OnInputChanged copies dialog values into the payload, into those settings
 * and into the dialog's bake fields, then calls RefreshDialog. While m_isRefreshing is true,
 * OnInputChanged returns at once and stores nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;


namespace UVTexIxveren
{
    //----------------------------------------------------------------
    public partial class MainEditForm : MainForm
    {

        /// <summary>編集データ配列とモデルの選択状態を操作するインタフェース</summary>
        public partial class DocumentData
        {
            /// <summary>ダイアログ更新中フラグ</summary>
            private bool m_isRefreshing;
            /// <summary>UVバッチ操作設定項目</summary>
            private PayloadFormat m_payload;

            /// <summary>オブジェクトを複製してから変換結果を書き込むか</summary>
            public bool isCloneTrans
            {
                get
                {
                    // Reads the shared payload on every call, so the value always matches what
                    // OnInputChanged last stored or the payload default; the same holds for every
                    // option property here.
                    bool v = m_payload.isCloneTrans;
                    return v;
                }//get
                // All option setters are private, so only OnInputChanged changes these options;
                // other classes can only read them.
                private set
                {
                    m_payload.isCloneTrans = value;
                }//set
            }//isCloneTrans:プロパティ

            /// <summary>カレントオブジェクトの子階層をたどって複数のオブジェクトを再帰的に変換するか</summary>
            public bool isRecursiveTrans
            {
                get
                {
                    bool v = m_payload.isRecursiveTrans;
                    return v;
                }//get
                private set
                {
                    m_payload.isRecursiveTrans = value;
                }//set
            }//isRecursiveTrans:プロパティ

            /// <summary>模様テクスチャを転写するか</summary>
            public bool isIxverenteTexture
            {
                get
                {
                    bool v = m_payload.isIxverenteTexture;
                    return v;
                }//get
                private set
                {
                    m_payload.isIxverenteTexture = value;
                }//set
            }//isIxverenteTexture:プロパティ

            /// <summary>転写前に模様テクスチャをクリアするか</summary>
            public bool isClrTextureOnIxverente
            {
                get
                {
                    bool v = m_payload.isClrTextureOnIxverente;
                    return v;
                }//get
                private set
                {
                    m_payload.isClrTextureOnIxverente = value;
                }//set
            }//isClrTextureOnIxverente:プロパティ

            /// <summary>透明テクスチャを転写するか</summary>
            public bool isIxverenteAlpha
            {
                get
                {
                    bool v = m_payload.isIxverenteAlpha;
                    return v;
                }//get
                private set
                {
                    m_payload.isIxverenteAlpha = value;
                }//set
            }//isIxverenteAlpha:プロパティ

            /// <summary>転写前に透明テクスチャをクリアするか</summary>
            public bool isClrAlphaOnIxverente
            {
                get
                {
                    bool v = m_payload.isClrAlphaOnIxverente;
                    return v;
                }//get
                private set
                {
                    m_payload.isClrAlphaOnIxverente = value;
                }//set
            }//isClrAlphaOnIxverente:プロパティ

            /// <summary>凸凹テクスチャを転写するか</summary>
            public bool isIxverenteBump
            {
                get
                {
                    bool v = m_payload.isIxverenteBump;
                    return v;
                }//get
                private set
                {
                    m_payload.isIxverenteBump = value;
                }//set
            }//isIxverenteBump:プロパティ

            /// <summary>転写前に凸凹テクスチャをクリアするか</summary>
            public bool isClrBumpOnIxverente
            {
                get
                {
                    bool v = m_payload.isClrBumpOnIxverente;
                    return v;
                }//get
                private set
                {
                    m_payload.isClrBumpOnIxverente = value;
                }//set
            }//isClrBumpOnIxverente:プロパティ

            /// <summary>模様テクスチャをクリアする色ARGB</summary>
            public int textureClearColor
            {
                // Holds the full 32 bits parsed from hex text, so the text FFFFFFFF arrives here
                // as -1, which is also the payload default.
                get
                {
                    int v = m_payload.textureClearColor;
                    return v;
                }//get
                private set
                {
                    m_payload.textureClearColor = value;
                }//set
            }//textureClearColor:プロパティ

            /// <summary>透明テクスチャをクリアする色ARGB</summary>
            public int alphaClearColor
            {
                get
                {
                    int v = m_payload.alphaClearColor;
                    return v;
                }//get
                private set
                {
                    m_payload.alphaClearColor = value;
                }//set
            }//alphaClearColor:プロパティ

            /// <summary>凸凹テクスチャをクリアする色ARGB</summary>
            public int bumpClearColor
            {
                get
                {
                    int v = m_payload.bumpClearColor;
                    return v;
                }//get
                private set
                {
                    m_payload.bumpClearColor = value;
                }//set
            }//bumpClearColor:プロパティ

            /// <summary>UV変換設定の編集対象リストが空だった場合true</summary>
            public bool isEmpty
            {
                get
                {
                    // Reading m_editDataList never yields null, so this needs no null check; a new
                    // DocumentData reports true until settings are added.
                    bool v = (1 > m_editDataList.Count);
                    return v;
                }//get
            }//isEmpty:プロパティ

            /// <summary>UV変換設定の編集対象リスト</summary>
            private List<EditData> m_editDataList
            {
                get
                {
                    // Replaces a null list with a new empty one, so every caller of this property
                    // gets a list. Storing null through the setter is undone on the next read, and
                    // the null checks in the lookups below always pass.
                    if (null == m_payload.editDataList)
                    {
                        m_payload.editDataList = new List<EditData>();
                    }
                    List<EditData> v = m_payload.editDataList;
                    return v;
                }//get
                set
                {
                    m_payload.editDataList = value;
                }//set
            }//m_editDataList:プロパティ

            /// <summary>コンストラクタ</summary>
            public DocumentData()
            {
                // The new payload starts with clone and recursive on, every transfer and clear
                // flag off, clear colors of -1 and an empty list.
                m_isRefreshing = false;
                m_payload = new PayloadFormat();
                return;
            }//DocumentData():関数

            /// <summary>変更先マテリアルが無効な設定がある場合にtrue</summary>
            /// <param name="doc">該当のドキュメント</param>
            /// <returns>変更先が存在しないか元マテリアルと同じ設定があった場合</returns>
            unsafe public bool IsIncludeNotChangeMaterialSetting(MQCDocument* doc)
            {
                EditData ed = null;
                if (null != doc)
                {
                    // Scans every setting, including those not marked for transform, and returns
                    // true at the first one whose target uid FindMaterialById cannot find in doc
                    // or whose target is its own uid. A setting left at uint.MaxValue by Reset or
                    // by a target clear counts when no material has that id. A null doc or an
                    // empty list returns false.
                    for (List<EditData>.Enumerator ee = m_editDataList.GetEnumerator(); ee.MoveNext(); )
                    {
                        ed = ee.Current;
                        if (null != ed)
                        {
                            if ((null != doc) && (null == Module1.FindMaterialById(doc, ed.toMatID)))
                            {
                                return true;
                            }
                            if (ed.uid == ed.toMatID)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }//IsIncludeNotChangeMaterialSetting():関数

            /// <summary>uidのマテリアルデータを返す</summary>
            /// <param name="uid">マテリアルのuid</param>
            /// <returns>該当する編集データ(無い場合はnull)</returns>
            public EditData ItemFromID(uint uid)
            {
                EditData v = null;

                if (null != m_editDataList)
                {
                    // Linear search in list order that returns the first match, so with duplicate
                    // uids the earlier entry wins; null entries are skipped and no match gives
                    // null.
                    for (List<EditData>.Enumerator ee = m_editDataList.GetEnumerator(); ee.MoveNext(); )
                    {
                        v = ee.Current;
                        if ((null != v) && (uid == v.uid))
                        {
                            return v;
                        }
                    }
                }

                return null;
            }//ItemFromID():関数

            /// <summary>名前からマテリアルデータを返す</summary>
            /// <param name="name">マテリアル名</param>
            /// <returns>該当マテリアルのMainEditForm.EditData型が返る。</returns>
            public EditData ItemFromName(string name)
            {
                EditData v = null;

                if ((null != m_editDataList) && (null != name))
                {
                    for (List<EditData>.Enumerator ee = m_editDataList.GetEnumerator(); ee.MoveNext(); )
                    {
                        v = ee.Current;
                        // string.Compare with two arguments is case-sensitive and
                        // culture-sensitive. The first match in list order is returned, and a null
                        // name returns null without searching.
                        if ((null != v) && (0 == string.Compare(v.matName, name)))
                        {
                            return v;
                        }
                    }
                }
                return null;
            }//ItemFromName():関数

            /// <summary>リストのインデックスからマテリアルデータを返す</summary>
            /// <param name="index">リスト上のインデックス番号(リスト外の値を指定した時はnullを返す)</param>
            /// <returns>マテリアルデータが返る。</returns>
            public EditData ItemFromIndex(int index)
            {
                // Valid indexes are 0 to Count-1. The value -1, which a combo box reports when
                // nothing is selected, and anything past the end both give null.
                if ((-1 < index) && (null != m_editDataList) && (index < m_editDataList.Count))
                {
                    return m_editDataList[index];
                }
                return null;
            }//ItemFromIndex():関数

            /// <summary>モデルで選択されているマテリアルの編集データを返す</summary>
            /// <param name="doc">検査するモデル</param>
            /// <returns>選択状態のマテリアルを含んだコレクション</returns>
            unsafe public EditData.SelectedCollection ItemsOnSelected(MQCDocument* doc)
            {
                // Index -1 adds no leading item, so the result holds the current material's
                // setting first and then the other selected materials.
                EditData.SelectedCollection v = ItemsOnSelected(doc, -1);
                return v;
            }//ItemsOnSelected():関数

            /// <summary>モデルで選択されているマテリアルの編集データを返す</summary>
            /// <param name="doc">検査するモデル</param>
            /// <param name="index">先頭に含める編集リスト上のインデックス(-1で無し)</param>
            /// <returns>指定項目・カレントマテリアル・選択マテリアルの順に含んだコレクション</returns>
            unsafe public EditData.SelectedCollection ItemsOnSelected(MQCDocument* doc, int index)
            {
                List<EditData> src = new List<EditData>();
                EditData s1 = null, sf = null;
                // A null doc still returns a collection, an empty one, never null.
                if (null != doc)
                {
                    // The setting at index goes first, but only when index is in range.
                    sf = ItemFromIndex(index);
                    if (null != sf)
                    {
                        src.Add(sf);
                    }
                    s1 = null;
                    // The current material comes next even if it is not flagged selected. It is
                    // skipped when it is the same setting as the indexed one, so no uid appears
                    // twice.
                    MQCMaterial* m = Module1.MaterialFromIndex(doc, Module1.CurrentMaterialIndex(doc));
                    if (null != m)
                    {
                        s1 = ItemFromID(Module1.GetMaterialUniqueID(m));
                        if (null != s1)
                        {
                            if (null == sf || sf.uid != s1.uid)
                            {
                                src.Add(s1);
                            }
                        }
                    }

                    // Then every material flagged selected, meaning GetMaterialSelected returns 1,
                    // is added in document order. The loop skips the two uids already added and
                    // skips materials that have no setting. Example: index names A, the current
                    // material is B, and B and C are selected, giving A, B, C; with index -1 the
                    // result is B, C.
                    int n = Module1.MaterialCount(doc);
                    for (int i = 0; i < n; i++)
                    {
                        m = Module1.MaterialFromIndex(doc, i);
                        if (null == m)
                        {
                            continue;
                        }
                        uint uid = Module1.GetMaterialUniqueID(m);
                        if (null != sf && sf.uid == uid)
                        {
                            continue;
                        }
                        if (null != s1 && s1.uid == uid)
                        {
                            continue;
                        }
                        if (1 == Module1.GetMaterialSelected(m))
                        {
                            EditData ed = ItemFromID(uid);
                            if (null != ed)
                            {
                                src.Add(ed);
                            }
                        }
                    }
                }
                // The read-only wrapper lets SelectedCollection change the fields of each setting
                // but not which settings it holds.
                EditData.SelectedCollection v = new EditData.SelectedCollection(src.AsReadOnly());
                return v;
            }//ItemsOnSelected():関数

            /// <summary>リスト上のインデックスを返す</summary>
            /// <param name="uid">EditDataのuid</param>
            /// <returns>編集マテリアルリスト上のインデックス</returns>
            public int ItemIndexFromID(uint uid)
            {
                // Returns the position of the first entry with this uid, or -1 when none matches.
                int v = 0;
                if (null != m_editDataList)
                {
                    for (; v < m_editDataList.Count; v++)
                    {
                        if (uid == m_editDataList[v].uid)
                        {
                            return v;
                        }
                    }
                }
                return -1;
            }//ItemIndexFromID():関数

            /// <summary>ダイアログの入力内容を編集データに反映する</summary>
            /// <param name="doc">対象Doc</param>
            /// <param name="dlg">操作ダイアログ</param>
            unsafe public void OnInputChanged(MQCDocument* doc, MainEditForm dlg)
            {
                // While m_isRefreshing is true nothing from the dialog is stored, and
                // RefreshDialog is not called either.
                if (!(null != doc) || !(null != dlg) || m_isRefreshing)
                {
                    return;
                }
                // The selection here has no indexed item. The single-setting branch below uses the
                // cmbSelMat item instead.
                EditData.SelectedCollection scol = ItemsOnSelected(doc);
                int texclr = 0, alphclr = 0, bumpclr = 0, bakec = 0;
                float bakeb = 0.0f;
                int bakew = 0, bakeh = 0;
                // All seven texts must parse for isPackingData to be true, and && stops at the
                // first failure. The four color texts are hex, so FF000000 gives -16777216. Width,
                // height and border use the current culture.
                bool isPackingData =
                    int.TryParse(dlg.txtCmbTexClearColor.Text, NumberStyles.AllowHexSpecifier, null, out texclr) &&
                    int.TryParse(dlg.txtCmbAlphaClearColor.Text, NumberStyles.AllowHexSpecifier, null, out alphclr) &&
                    int.TryParse(dlg.txtCmbBumpClearColor.Text, NumberStyles.AllowHexSpecifier, null, out bumpclr) &&
                    int.TryParse(dlg.txtBakeVColorClear.Text, NumberStyles.AllowHexSpecifier, null, out bakec) &&
                    int.TryParse(dlg.txtBakeVColorW.Text, out bakew) &&
                    int.TryParse(dlg.txtBakeVColorH.Text, out bakeh) &&
                    float.TryParse(dlg.txtBakeVColorBorder.Text, out bakeb);

                if (isPackingData)
                {
                    // Hand-typed negative sizes or border become positive, for example -512
                    // becomes 512.
                    bakew = Math.Abs(bakew);
                    bakeh = Math.Abs(bakeh);
                    bakeb = Math.Abs(bakeb);
                }

                // With more than one setting, the batch options and bake fields are stored only
                // when all seven texts parse. The per-setting fields below are each applied on
                // their own parse, so one bad text does not block the others.
                if (1 < scol.Count)
                {
                    if (isPackingData)
                    {
                        isCloneTrans = dlg.chkClone.Checked;
                        isRecursiveTrans = dlg.chkRecursive.Checked;
                        isIxverenteTexture = dlg.chkCmbTex.Checked;
                        isClrTextureOnIxverente = dlg.chkCmbTexClear.Checked;
                        textureClearColor = texclr;
                        isIxverenteAlpha = dlg.chkCmbAlpha.Checked;
                        isClrAlphaOnIxverente = dlg.chkCmbAlphaClear.Checked;
                        alphaClearColor = alphclr;
                        isIxverenteBump = dlg.chkCmbBump.Checked;
                        isClrBumpOnIxverente = dlg.chkCmbBumpClear.Checked;
                        bumpClearColor = bumpclr;

                        dlg.BakeTextureBaseColor = bakec;
                        dlg.BakeTextureBorder = bakeb;
                        dlg.BakeTextureW = bakew;
                        dlg.BakeTextureH = bakeh;
                    }
                    //複数選択時は確定している値だけを一括設定する
                    if (CheckState.Indeterminate != dlg.chkSelMatTrans.CheckState)
                    {
                        // Indeterminate leaves each setting's own flag alone. Checked or Unchecked
                        // is written to every selected setting.
                        scol.isTransExecute = (CheckState.Checked == dlg.chkSelMatTrans.CheckState);
                    }
                    // Module1.TryParseFloat fills f only when it returns true. Each parsed value
                    // is written to all selected settings through SelectedCollection.
                    float f = 0.0f;
                    if (Module1.TryParseFloat(dlg.txtSclU.Text, ref f))
                    {
                        scol.sclU = f;
                    }
                    if (Module1.TryParseFloat(dlg.txtSclV.Text, ref f))
                    {
                        scol.sclV = f;
                    }
                    if (Module1.TryParseFloat(dlg.txtMovU.Text, ref f))
                    {
                        scol.movU = f;
                    }
                    if (Module1.TryParseFloat(dlg.txtMovV.Text, ref f))
                    {
                        scol.movV = f;
                    }
                    if (Module1.TryParseFloat(dlg.txtPadding.Text, ref f))
                    {
                        // Padding is stored as its absolute value, so -0.05 becomes 0.05.
                        scol.padding = Math.Abs(f);
                    }
                    // A valid cmbToMat index names the target setting, whose uid and name are
                    // copied. With index -1 every existing target is left unchanged rather than
                    // cleared.
                    EditData ed = ItemFromIndex(dlg.cmbToMat.SelectedIndex);
                    if (null != ed)
                    {
                        scol.toMatID = ed.uid;
                        scol.toMatName = ed.matName;
                    }
                }
                else
                {
                    // With one setting or none, the setting shown in cmbSelMat is edited. Its five
                    // transform texts are parsed first into a scratch EditData ep, so the real
                    // setting changes only if all of them parse.
                    EditData ed = ItemFromIndex(dlg.cmbSelMat.SelectedIndex), ep = null;
                    if (isPackingData && (null != ed))
                    {
                        ep = new EditData();

                        // &= keeps the earlier result. A failure here also stops the batch options
                        // and bake fields from being stored, because they sit under the same
                        // check. When cmbSelMat has no valid item, the batch options are still
                        // stored if the seven texts parse.
                        isPackingData &= (float.TryParse(dlg.txtSclU.Text, out ep.sclU)
                            && float.TryParse(dlg.txtSclV.Text, out ep.sclV)
                            && float.TryParse(dlg.txtMovU.Text, out ep.movU)
                            && float.TryParse(dlg.txtMovV.Text, out ep.movV)
                            && float.TryParse(dlg.txtPadding.Text, out ep.padding));
                    }
                    if (isPackingData)
                    {
                        isCloneTrans = dlg.chkClone.Checked;
                        isRecursiveTrans = dlg.chkRecursive.Checked;
                        isIxverenteTexture = dlg.chkCmbTex.Checked;
                        isClrTextureOnIxverente = dlg.chkCmbTexClear.Checked;
                        textureClearColor = texclr;
                        isIxverenteAlpha = dlg.chkCmbAlpha.Checked;
                        isClrAlphaOnIxverente = dlg.chkCmbAlphaClear.Checked;
                        alphaClearColor = alphclr;
                        isIxverenteBump = dlg.chkCmbBump.Checked;
                        isClrBumpOnIxverente = dlg.chkCmbBumpClear.Checked;
                        bumpClearColor = bumpclr;

                        dlg.BakeTextureBaseColor = bakec;
                        dlg.BakeTextureBorder = bakeb;
                        dlg.BakeTextureW = bakew;
                        dlg.BakeTextureH = bakeh;

                        if (null != ed)
                        {
                            ed.sclU = ep.sclU;
                            ed.sclV = ep.sclV;
                            ed.movU = ep.movU;
                            ed.movV = ep.movV;
                            ed.padding = Math.Abs(ep.padding);
                            // Only Checked counts as true, so an Indeterminate box stores false
                            // here.
                            ed.isTransExecute = (CheckState.Checked == dlg.chkSelMatTrans.CheckState);

                            // A cmbToMat index of -1 keeps the existing target.
                            EditData em = ItemFromIndex(dlg.cmbToMat.SelectedIndex);
                            if (null != em)
                            {
                                ed.toMatID = em.uid;
                                ed.toMatName = em.matName;
                            }
                        }
                    }
                }
                // RefreshDialog runs on every path past the early return, whether or not anything
                // was stored.
                RefreshDialog(doc, dlg);
                return;
            }//OnInputChanged():関数

            /// <summary>「シーンの状態が編集された」通知のオーバーロード</summary>
            /// <param name="doc">対象のインスタンス</param>
            /// <param name="dlg">対象のダイアログ</param>
            unsafe public void OnMQOModified(MQCDocument* doc, MainEditForm dlg)
            {
                // Passes false as the third argument; btnPilotSwitch_Click passes true when it
                // loads settings into an empty list.
                OnMQOModified(doc, dlg, false);
            }//OnMQOModified():メソッド

            /// <summary>編集キャンバスの描画</summary>
            /// <param name="doc">対象Doc</param>
            /// <param name="dlg">操作ダイアログ</param>
            /// <param name="g">描画場所</param>
            /// <param name="isDraging">ドラッグ中か</param>
            /// <param name="isBorderHighLight">輪郭を強調表示するか</param>
            unsafe public void Paint(MQCDocument* doc, MainEditForm dlg, Graphics g, bool isDraging, bool isBorderHighLight)
            {
                if (!(null != doc) || !(null != dlg) || !(null != g))
                {
                    return;
                }

                // In vertex-color preview mode the bake preview is drawn first at the panel's
                // size. PaintDefault then draws on the same Graphics, on top of that preview.
                if (dlg.rdbDisplayVColorPreview.Checked)
                {
                    Size size = dlg.pnlPaint.Size;
                    BakeTexturePaint(doc, dlg, g, size);
                }
                PaintDefault(doc, dlg, g, isDraging, isBorderHighLight);
                return;
            }

            /// <summary>ダイアログ情報更新</summary>
            /// <param name="doc">対象Doc</param>
            /// <param name="dlg">操作ダイアログ</param>
            unsafe public void RefreshDialog(MQCDocument* doc, MainEditForm dlg)
            {
                // Passes -1 as the list index; cmbSelMat_SelectedIndexChanged calls the
                // three-argument form with the chosen index instead.
                RefreshDialog(doc, dlg, -1);
            }//RefreshDialog():メソッド

            /// <summary>選択したマテリアルの値をリセット</summary>
            /// <param name="doc">対象Doc</param>
            /// <param name="dlg">操作ダイアログ</param>
            unsafe public void SelectedMaterialsReset(MQCDocument* doc, MainEditForm dlg)
            {
                //ドキュメント存在判定
                if (!(null != doc))
                {
                    return;
                }
                // Covers the current material and the other selected materials, with no indexed
                // item.
                EditData.SelectedCollection scol = ItemsOnSelected(doc);
                System.Collections.IEnumerator ee = scol.GetEnumerator();
                EditData em = null;
                while (ee.MoveNext())
                {
                    em = (EditData)ee.Current;
                    // Reset keeps uid but clears the name, target, scales, moves, padding and
                    // execute flag. A reset setting therefore has scale 0 and fails
                    // isTransExecutableStatus until new values are stored.
                    em.Reset();
                }

                // With an empty selection nothing changed, so the dialog is not refreshed.
                if (0 < scol.Count)
                {
                    RefreshDialog(doc, dlg);
                }
                return;
            }//SelectedMaterialsReset():関数

            /// <summary>選択したマテリアルの変更先マテリアルをクリア</summary>
            /// <param name="doc">対象Doc</param>
            /// <param name="dlg">操作ダイアログ</param>
            unsafe public void SelectedMaterialsToMatClear(MQCDocument* doc, MainEditForm dlg)
            {
                //ドキュメント存在判定
                if (!(null != doc))
                {
                    return;
                }
                EditData.SelectedCollection scol = ItemsOnSelected(doc);
                System.Collections.IEnumerator ee = scol.GetEnumerator();
                EditData em = null;
                while (ee.MoveNext())
                {
                    em = (EditData)ee.Current;
                    // uint.MaxValue is the same no-target value that EditData's constructors and
                    // Reset use. Scale, move, padding and the execute flag are kept.
                    em.toMatID = uint.MaxValue;
                    em.toMatName = null;
                }

                // As with the reset, the dialog is refreshed only when at least one setting
                // changed.
                if (0 < scol.Count)
                {
                    RefreshDialog(doc, dlg);
                }
                return;
            }//SelectedMaterialsToMatClear():関数
        }//DocumentData:クラス

    }
    //----------------------------------------------------------------
}
