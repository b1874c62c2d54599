internal static class PluginsPlaceholder { }
