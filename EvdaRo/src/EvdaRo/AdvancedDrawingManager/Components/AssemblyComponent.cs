/*
 * Shows a checkable tree of the assemblies behind a set of drawings, with each assembly node
 * listing its distinct part positions, and turns the user's choices into drawing keys. Setting
 * Drawings rebuilds the tree from each drawing's AssemblyId through ADMGlobal and hides the
 * control when no node results. The select buttons collect marks typed "A" for assembly nodes and
 * "W" for part nodes and raise OnSelectDrawing. Double-clicking a node raises OnOpenDrawing for
 * that one mark.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Model;
using EvdaRo.AdvancedDrawingManager.Utilities;
using Tekla.Structures.Model.UI;

namespace EvdaRo.AdvancedDrawingManager.Components
{
    public partial class AssemblyComponent : UserControl
    {
        /// <summary>
        /// Indices into the designer's image list: 0 is assembly.png and 1 is part.png.
        /// </summary>
        public const int AssemlyImageIndex = 0;
        public const int PartImageIndex = 1;
        /// <summary>
        /// Report property whose value becomes the text of each assembly node.
        /// </summary>
        public const string AssemblyPropName = "ASSEMBLY_POS";

        private List<DrawingInfo> _Drawings = null;
        /// <summary>
        /// Assembly ids taken from the current drawings and rebuilt on every DrawingsChange.
        /// Duplicates are kept, so two drawings with the same id give two identical nodes.
        /// </summary>
        private List<Int32> _AssembliesId = new List<int>();

        public AssemblyComponent()
        {
            InitializeComponent();
        }

        public List<DrawingInfo> Drawings
        {
            get { return _Drawings; }
            // Every assignment rebuilds the tree, even with the same list or null.
            set
            {
                _Drawings = value;
                DrawingsChange();
            }
        }

        public void DrawingsChange()
        {
            _AssembliesId.Clear();
            tw.Nodes.Clear();
            int id;
            if ((_Drawings != null) && (_Drawings.Count > 0))
            {
                foreach (DrawingInfo dri in _Drawings)
                {
                    id = dri.AssemblyId;
                    // Ids of zero or less are skipped, so a drawing without an assembly adds no
                    // node.
                    if (id > 0)
                        _AssembliesId.Add(id);
                }
            }
            Assembly ass;
            string pname;
            TreeNode tn;
            foreach (int assid in _AssembliesId)
            {
                ass = ADMGlobal.GetAssemblyById(assid);
                // An assembly that cannot be found, or that lacks ASSEMBLY_POS, is left out of the
                // tree.
                if (ass != null)
                {
                    pname = "";
                    if (ass.GetReportProperty(AssemblyPropName, ref pname))
                    {
                        tn = new TreeNode(pname);
                        tn.Tag = ass;
                        tn.ImageIndex = AssemlyImageIndex;
                        tw.Nodes.Add(tn);

                        // Positions already listed under this assembly, so a position shared by
                        // several parts appears only once.
                        List<string> partPositions = new List<string>();
                        string PartPos;
                        ModelObject mo;
                        TreeNode ctn;
                        // The main part is not among the secondaries, so it is listed first.
                        System.Collections.ArrayList parts = ass.GetSecondaries();
                        parts.Insert(0, ass.GetMainPart());
                        foreach (object o in parts)
                        {
                            mo = (ModelObject)o;
                            PartPos = "";
                            // Parts without PART_POS are skipped.
                            if (mo.GetReportProperty("PART_POS", ref PartPos))
                                if (!partPositions.Exists(x => x == PartPos))
                                {
                                    partPositions.Add(PartPos);
                                    ctn = new TreeNode(PartPos);
                                    ctn.ImageIndex = PartImageIndex;
                                    tn.Nodes.Add(ctn);

                                }
                        }
                    }
                }
            }
            // The whole control is hidden when no assembly node was built, which includes null or
            // empty Drawings.
            Visible = tw.Nodes.Count > 0;
        }

        /// <summary>
        /// Example: the node text "B-12" gives the mark "[B.12]".
        /// </summary>
        private string GetMark(string name)
        {
            return string.Format("[{0}]", name.Replace("-", "."));
        }

        private string GetMark(TreeNode node)
        {
            return GetMark(node.Text);
        }

        #region Делегат выбора отображения в группе чертежей
        public event SelectDrawings OnSelectDrawing = null;
        #endregion
        #region делегат открытия чертежа
        public event OpenDrawing OnOpenDrawing = null;
        #endregion

        private void bSelectCurrent_Click(object sender, EventArgs e)
        {
            if (OnSelectDrawing != null)
            {
                List<DrawingKeys> dks = new List<DrawingKeys>();
                // Checked assembly and part nodes are read independently, so a checked part under
                // an unchecked assembly still adds a "W" key.
                foreach (TreeNode tn in tw.Nodes)
                {
                    if (tn.Checked)
                        dks.Add(new DrawingKeys(GetMark(tn), "A"));
                    foreach (TreeNode ctn in tn.Nodes)
                        if (ctn.Checked)
                            dks.Add(new DrawingKeys(GetMark(ctn), "W"));
                }
                // Nothing is raised when no node is checked, which leaves the current filter
                // unchanged.
                if (dks.Count > 0)
                    OnSelectDrawing(this, new SelectDrawingsArgs(dks));
            }
        }

        private void bSelectAll_Click(object sender, EventArgs e)
        {
            if (OnSelectDrawing != null)
            {
                List<DrawingKeys> dks = new List<DrawingKeys>();
                foreach (TreeNode tn in tw.Nodes)
                {
                    // Only part nodes are added, so an assembly without listed parts contributes
                    // no key.
                    foreach (TreeNode ctn in tn.Nodes)
                        dks.Add(new DrawingKeys(GetMark(ctn), "W"));
                }
                if (dks.Count > 0)
                    OnSelectDrawing(this, new SelectDrawingsArgs(dks));
            }
        }

        private void bSelectAllWithAssembly_Click(object sender, EventArgs e)
        {
            if (OnSelectDrawing != null)
            {
                List<DrawingKeys> dks = new List<DrawingKeys>();
                foreach (TreeNode tn in tw.Nodes)
                {
                    // Unlike bSelectAll_Click, each assembly node's "A" key is added before the
                    // keys of its parts.
                    dks.Add(new DrawingKeys(GetMark(tn), "A"));
                    foreach (TreeNode ctn in tn.Nodes)
                        dks.Add(new DrawingKeys(GetMark(ctn), "W"));
                }
                if (dks.Count > 0)
                    OnSelectDrawing(this, new SelectDrawingsArgs(dks));
            }
        }


        private void tw_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if ((OnOpenDrawing != null) && (e.Node != null))
            {
                string dt = "";
                // Root nodes are assemblies and open as type "A". Child nodes are parts and open
                // as type "W".
                if (e.Node.Parent == null)
                    dt = "A";
                else
                    dt = "W";
                OnOpenDrawing(this, new OpenDrawingArgs(GetMark(e.Node), dt));
            }
        }
    }
}
