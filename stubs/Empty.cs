// NAudio.Lame等三个库的空替身，Startup只加载它们
