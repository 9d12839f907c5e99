namespace AppUpdater { static class Program { static void Main() { } } }
