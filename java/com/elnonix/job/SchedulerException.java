package com.elnonix.job;

public class SchedulerException extends Exception {
    public SchedulerException(String message) {
        super(message);
    }
}
