namespace PictureOcrCore.Tools {
    /// <summary>
    /// Names the three machine-readable zone layouts; TD1 identity card, TD2 travel document, TD3
    /// passport.
    /// </summary>
    public enum MRZFormat {
        TD1, // 证件
        TD2, // 旅行证
        TD3  // 护照
    }
}
