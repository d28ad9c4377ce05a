namespace Model.Common.Enums
{
    /// <summary>
    /// 翻译的语言方向
    /// </summary>
    public enum TransOption
    {
        /// <summary>
        /// 英文翻译成中文
        /// </summary>
        EnToCn,
        /// <summary>
        /// 中文翻译成英文
        /// </summary>
        CnToEn,
        /// <summary>
        /// 日文翻译成中文
        /// </summary>
        JaToZhCn
    }
}
