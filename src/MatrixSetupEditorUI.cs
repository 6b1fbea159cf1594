/*
 * Hosts a title pane and a matrix-control panel and merges the edit-menu requests of both into one
 * EditMenuChangeRequest event, which MatrixSetupEditor re-raises. SetAccountMenu applies one
 * user-account state to both parts' edit menus.
 */
using System.Windows.Forms;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.PrimitiveTest
{
    public partial class MatrixSetupEditorUI : TestSetupEditorUI, IMatrixSetupEditorUI, ITestSetupEditorUI
    {
        public MatrixSetupEditorUI()
        {
            // InitializeComponent must run before the subscriptions below, since it creates the
            // matrix-control panel.
            InitializeComponent();

            matrixControlSetupUI.EditMenuChangeRequest +=
                new EditMenuChangeRequestEventHandler(matrixControlSetupUI_EditMenuChangeRequest);

            TitlePaneUI.EditMenuChangeRequest +=
                new EditMenuChangeRequestEventHandler(TitlePaneUI_EditMenuChangeRequest);
        }

        public IMatrixControlSetupUI MatrixControlSetupUI
        {
            get { return matrixControlSetupUI; }
        }
        
        /// <summary>
        /// Edit Menuがリクエストしたとき発生するイベントを取得、設定します。
        /// </summary>
        /// <value>Edit Menuがリクエストしたとき発生するイベント</value>
        event EditMenuChangeRequestEventHandler editMenuChangeRequest;

        /// <summary>
        /// Edit Menuがリクエストしたとき発生するイベントを取得、設定します。
        /// </summary>
        /// <value>Edit Menuがリクエストしたとき発生するイベント</value>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add { editMenuChangeRequest += value; }
            remove { editMenuChangeRequest -= value; }
        }

        public void SetAccountMenu(MenuStateList.UserAccountState userState)
        {
            TitlePaneUI.SetEditMenu(userState);
            matrixControlSetupUI.SetEditMenu(userState);
        }

        /// <summary>
        /// Both handlers pass the arguments on unchanged; with no subscriber the request is
        /// dropped.
        /// </summary>
        private void TitlePaneUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        private void matrixControlSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        /// <summary>
        /// Explicit interface member exposing the inherited Control.ParentForm, which is null while
        /// the control is not on a form.
        /// </summary>
        Form ITestSetupEditorUI.ParentForm
        {
            get { return this.ParentForm; }
        }
    }
}
