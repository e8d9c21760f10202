#!/usr/bin/env bash
# Stand-in for a real printer: starts CUPS with a cups-pdf queue as the default printer, so that
# printing from TELNOLOR writes each job as a PDF (for root: /root/PDF, else ~/PDF).
set -e
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 1 30); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.5; done
lpadmin -p PDF -v cups-pdf:/ -E -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
