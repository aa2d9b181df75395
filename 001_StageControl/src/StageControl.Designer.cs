namespace StageControl
{
    partial class StageControl
    {
        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SerialController = new SerialControl.SerialController(this.components);
        }

        #endregion

        private SerialControl.SerialController SerialController;
    }
}
