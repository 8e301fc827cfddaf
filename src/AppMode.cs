namespace assistant_tool_v2
{
    /// <summary>
    /// Tool内部で使用するモードを定義。
    /// 動作時はModeによるメニューバーのボタンの有効化・無効化を行う
    /// </summary>
    public enum AppMode
    {
        /// <summary>
        /// ロガーが停止状態の場合
        /// 　メニューバーから操作開始を行えるようにする
        /// </summary>
        LoggerMode,
        /// <summary>
        /// ファームウェアアップデートモードに入った場合
        /// </summary>
        FwUpdateMode,
        /// <summary>
        /// ロガーが動作状態の場合
        /// </summary>
        Logging,

        /// <summary>
        /// COM接続を切断している場合
        /// </summary>
        UnConnected
    }
}
