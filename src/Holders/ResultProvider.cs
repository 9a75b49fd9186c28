namespace App;

// Type of TaskSentinel45.Handler (a field nothing assigns).
internal delegate object ResultProvider();
